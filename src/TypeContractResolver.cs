/*
 * Contract resolver for Newtonsoft.Json serialization that stores contracts in a map keyed by
 * Type. A default resolver, a list of excluded type names and a set of built-in converters are
 * static, so every instance shares them. Member lookup uses a stored BindingFlags value, and an
 * active StringConverter can be set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;

[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
[Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
internal class TypeContractResolver : ITypeResolver
{
    private static readonly ITypeResolver defaultResolver;
    private static readonly string[] excludedTypeNames;
    private static readonly JsonConverterBase[] builtInConverters;
    private readonly ObjectPool objectPool;
    private readonly TypeMap<Type, ServiceResult> contractCache;
    private BindingFlags memberFlags;
    private bool optionA;
    private bool optionB;
    private bool optionC;
    private bool optionD;
    private bool optionE;
    private StringConverter activeConverter;

    public StringConverter ActiveConverter { get; set; }

    /// <summary>
    /// Wraps a sequence of typed key-value pairs and exposes it as object pairs, so pairs of any
    /// key and value types can be enumerated the same way.
    /// </summary>
    internal sealed class KeyValueAdapter<TKey, TValue> : IEnumerable<KeyValuePair<object, object>>, IEnumerable
    {
        private readonly IEnumerable<KeyValuePair<TKey, TValue>> source;

        public IEnumerator<KeyValuePair<object, object>> GetEnumerator()
        {
            foreach (KeyValuePair<TKey, TValue> pair in source)
            {
                yield return new KeyValuePair<object, object>(pair.Key, pair.Value);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
