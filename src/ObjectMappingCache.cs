/*
 * Caches per-type mapping data for a Newtonsoft.Json based contract: one memo cache maps a type to
 * its TypeMapping, another maps a type to a second type. A TypeMapping pairs a creator holder with
 * a list of PropertyMapping entries, each carrying an index, name, property array and two holders.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed class ObjectMappingCache : ContractBase
{
    /// <summary>
    /// Static readonly, so both caches are shared process-wide across all instances.
    /// </summary>
    private static readonly MemoCache<Type, TypeMapping> typeMappings;
    private static readonly MemoCache<Type, Type> elementTypes;

    internal sealed class PropertyMapping
    {
        public readonly int Index;
        public readonly string Name;
        public readonly PropertyInfo[] Properties;
        public readonly SettingsHolder Holder;
        public readonly SettingsHolder ElementType;
    }

    internal sealed class TypeMapping
    {
        public readonly SettingsHolder Creator;
        public readonly List<PropertyMapping> Mappings;
    }
}
