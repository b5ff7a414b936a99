/*
 * Keeps the data for making objects of one type: the underlying and non-nullable types, nullable,
 * read-only and sealed flags, a constructor, and object-producing callbacks with flags for setup
 * and caching. Only DefaultValue and CachedValue are exposed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

internal sealed class ActivatorCache : czo
{
    private readonly Type underlyingType;
    private readonly bool isNullable;
    private readonly Type nonNullableType;
    /// <summary>
    /// The attribute tells the .NET trimmer to keep the public constructors of whatever Type is
    /// stored here, so reflection can still reach them.
    /// </summary>
    [DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors)]
    private Type createdType;
    private ParamsCallback<object> defaultCreator;
    private Func<object> defaultFactory;
    private readonly bool isReadOnly;
    private readonly bool isSealed;
    private bool isInitialized;
    private readonly ConstructorInfo constructor;
    private ParamsCallback<object> creator;
    private ParamsCallback<object> cachedCreator;
    private bool hasCache;

    internal ParamsCallback<object> DefaultValue
    {
        [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
        get;
    }

    public ParamsCallback<object> CachedValue { get; set; }
}
