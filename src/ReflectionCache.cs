/*
 * Static reflection state for serialization: two flags for dynamic code and full trust, a
 * type-creator registry, and two nested caches keyed by Type.
 */
using System;

internal static class ReflectionCache
{
    /// <summary>
    /// Three-state flag that stays null until a value is stored; fullTrust works the same way.
    /// </summary>
    private static bool? dynamicCodeAllowed;

    private static bool? fullTrust;

    private static TypeCreatorRegistry? typeCreators;

    [Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    private static class TypeMapCache
    {
        /// <summary>
        /// Maps a Type to another Type, or to null.
        /// </summary>
        internal static readonly TypeMap<Type, Type?> TypeMap;
    }

    [Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    private static class ObjectFactoryCache
    {
        /// <summary>
        /// Each builder takes an optional argument array and returns the created object.
        /// </summary>
        internal static readonly TypeMap<Type, Func<object[]?, object>> Builders;
    }
}
