/*
 * Implements IServiceResolver by reflecting over types. It caches a SettingBase for each Type,
 * keeps a BindingFlags mask for member lookup, and holds a set of option flags. Static tables of
 * reserved names and built-in contracts are shared by all instances. Its attributes warn that it
 * depends on runtime reflection and dynamically created types, so trimming or ahead-of-time
 * compilation may break it. The nested KeyValueEnumerable adapts typed key/value pairs into object
 * pairs for code that only handles untyped entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal class ExpressionCodeGenerator : IServiceResolver {
    /// <summary>
    /// Shared by every instance, because the field is static and readonly.
    /// </summary>
    private static readonly IServiceResolver sharedResolver;
    private static readonly string[] reservedNames;
    private static readonly ContractBase[] builtInContracts;
    private readonly NodeChain nodeChain;
    /// <summary>
    /// Keyed by Type, so each type's SettingBase can be reused after the first lookup instead of
    /// being reflected again.
    /// </summary>
    private readonly MemoCache<Type, SettingBase> contractCache;
    /// <summary>
    /// Not readonly, so the set of members found by reflection can change after construction.
    /// </summary>
    private BindingFlags memberSearchFlags;
    private bool optionFlag1;
    private bool optionFlag2;
    private bool optionFlag3;
    private bool optionFlag4;
    private bool optionFlag5;

    public StringTransformBase Delegate {
        get;
        set;
    }

    /// <summary>
    /// A lazy adapter that stores only the source sequence and copies nothing ahead of time.
    /// </summary>
    internal sealed class KeyValueEnumerable<TKey, TValue> : IEnumerable<KeyValuePair<object , object>> , IEnumerable {
        private readonly IEnumerable<KeyValuePair<TKey , TValue>> items;

        public KeyValueEnumerable(IEnumerable<KeyValuePair<TKey , TValue>> items) {
            this.items = items;
        }

        /// <summary>
        /// Walks the source afresh on every enumeration and yields each pair as object/object.
        /// Value-type keys and values are therefore boxed one at a time.
        /// </summary>
        public IEnumerator<KeyValuePair<object , object>> GetEnumerator() {
            foreach(KeyValuePair<TKey , TValue> pair in items) {
                yield return new KeyValuePair<object , object>(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// The non-generic path forwards to the generic enumerator, so both give the same sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
