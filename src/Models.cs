/*
 * Plain data types: each is a set of fields with no behaviour of its own, except Pair2, whose
 * equality compares both of its components.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;

#region Data Models

internal sealed class SerializationBinderHolder : BinderHolderBase
{
    public readonly SerializationBinder Binder;
}

internal sealed class ListPair
{
    private readonly List<InstalledApp> _first;
    private readonly List<InstalledApp> _second;
}

internal static partial class SyncLocks
{
    private static readonly object _lock;
}

internal sealed class NodeChain : ChainBase
{
    private static readonly int InitialSize;
    private int _count;
    private Node[] _buckets;
    private int _version;

    /// <summary>
    /// Each node carries a name, its hash and a Next reference, so nodes can be linked one after
    /// another from a slot of _buckets.
    /// </summary>
    private sealed class Node
    {
        internal readonly string Name;
        internal readonly int Hash;
        internal Node Next;
    }
}

[Marker]
internal partial struct Pair2<T0, T1> : IEquatable<Pair2<T0, T1>>
{
    public readonly T0 First;
    public readonly T1 Second;

    /// <summary>
    /// Both components go through EqualityComparer&lt;T&gt;.Default, which accepts nulls and uses
    /// IEquatable&lt;T&gt; when the type has it. So (null, 3) equals (null, 3), while ("a", 3) and
    /// ("A", 3) differ because string equality is ordinal.
    /// </summary>
    public bool Equals(Pair2<T0, T1> other) => EqualityComparer<T0>.Default.Equals(First, other.First) && EqualityComparer<T1>.Default.Equals(Second, other.Second);
}

internal sealed class StringConstants
{
    private static readonly string Value;
}

internal sealed class MemoCache<TKey, TValue>
{
    /// <summary>
    /// Values are kept in a ConcurrentDictionary, which several threads can read and add to at
    /// once; _factory takes a key and returns a TValue.
    /// </summary>
    private readonly ConcurrentDictionary<TKey, TValue> _cache;
    private readonly Func<TKey, TValue> _factory;
}

internal sealed class RetryPolicy2
{
    private readonly string _name;
    private readonly string _description;
    private readonly IReadOnlyList<string> _arguments;
    private readonly TimeSpan _timeout;
    private readonly Action _onTimeout;
    private readonly Action<int> _onRetry;
}

internal sealed class StatusHolder
{
    private bool _isSet;
    private string _status;
    private string _message;
}

internal sealed class ValueRecord
{
    private string _text;
    private int _value;
    /// <summary>
    /// _originalText and _originalValue are readonly while _text and _value are not, so the
    /// starting pair stays fixed as the current pair changes, next to a _changed flag.
    /// </summary>
    private readonly string _originalText;
    private readonly int _originalValue;
    private bool _changed;
}

internal sealed class RequestInfo
{
    private readonly RequestOperation _operation;
    private readonly bool _enabled;
    private readonly byte[] _payload;
    private readonly string _path;
    private readonly string _contentType;
    private readonly string _name;
}

internal sealed class HttpStatusException : Exception
{
    private readonly HttpStatusCode _statusCode;
    private readonly string _responseBody;
    private readonly int _attempt;
}

internal sealed class NameHolder2
{
    private readonly string _name;
}

internal static class Defaults2
{
    public static readonly DefaultValues Instance;
}

internal sealed class SettingsHolder2
{
    private readonly TuningPolicy _policy;
    private readonly bool _enabled;
    private readonly string _name;
}

public static class LazyFlags
{
    private static readonly Lazy<string> _name;
    /// <summary>
    /// Lazy&lt;T&gt; defers each value until its Value is first read.
    /// </summary>
    private static readonly Lazy<bool> _firstFlag;
    private static readonly Lazy<bool> _secondFlag;
    private static readonly Lazy<bool> _thirdFlag;
}

internal sealed partial class SingletonHolder
{
    private int _count;
    private string _name;
    private static readonly SingletonHolder Instance;
}

internal sealed class ConfigEntry2
{
    private readonly string _key;
    private readonly string _value;
    private readonly int _order;
}

public sealed class TextPair
{
    private string _first;
    private string _second;
}

#endregion
