/*
 * Static holder for Newtonsoft.Json lookups: two nullable flags and a nullable factory host, plus
 * two nested classes that each keep one memoized map.
 */
using System;

internal static class JsonTypeCache2
{
    /// <summary>
    /// Nullable, so each flag has a third state besides true and false.
    /// </summary>
    static bool? isSupported;
    static bool? isEnabled;
    static ObjectFactoryHost? factoryHost;

    [ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    static class TypeMapHolder
    {
        /// <summary>
        /// Maps a type to another type, or to null when there is none.
        /// </summary>
        internal static readonly MemoCache<Type, Type?> typeMap;
    }

    [ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    static class ConverterMapHolder
    {
        /// <summary>
        /// Maps a type to a factory that builds an object from an argument array.
        /// </summary>
        internal static readonly MemoCache<Type, Func<object?[], object>> converters;
    }
}
