/*
 * Abstract factory that turns reflection metadata into typed delegates. It makes invokers and
 * object factories from methods, parameterless factories from types, and getters and setters from
 * properties and fields. Each member carries the Aot attribute.
 */
using System;
using System.Reflection;

internal abstract class ReflectionDelegateFactory
{
    /// <summary>
    /// Returns a ConverterDelegate over T that yields an object or null for the given method.
    /// </summary>
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract ConverterDelegate<T, object?> CreateInvoker<T>(MethodBase method);

    /// <summary>
    /// MethodBase covers constructors as well as methods, so the returned callback can build an
    /// object from either.
    /// </summary>
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract ParamsCallback<object> CreateObjectFactory(MethodBase method);

    /// <summary>
    /// The ReflectionUsage annotation asks that both public and non-public constructors of type
    /// stay reachable through reflection.
    /// </summary>
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract Func<T> CreateDefaultFactory<T>([ReflectionUsage(AccessKind.PublicConstructors | AccessKind.NonPublicConstructors)] Type type);

    /// <summary>
    /// Returns a delegate that reads the property from a T instance and hands back the value as an
    /// object, which may be null.
    /// </summary>
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract Func<T, object?> CreateGetter<T>(PropertyInfo property);

    /// <summary>
    /// Field counterpart of the property getter above, with the same T-to-object shape.
    /// </summary>
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract Func<T, object?> CreateGetter<T>(FieldInfo field);

    /// <summary>
    /// Returns a delegate that writes a value, possibly null, into the field of a T instance.
    /// </summary>
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract Action<T, object?> CreateSetter<T>(FieldInfo field);

    /// <summary>
    /// Property counterpart of the field setter above.
    /// </summary>
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract Action<T, object?> CreateSetter<T>(PropertyInfo property);
}
