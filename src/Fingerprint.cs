/*
 * Value-equality type: two fingerprints match when their keys, property maps and component
 * descriptors are equal, with the maps compared entry by entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[Frozen]
internal sealed partial class Fingerprint : IEquatable<Fingerprint>
{
    private readonly CompositeKey _key;
    private readonly IReadOnlyDictionary<string, string> _properties;
    private readonly ComponentDescriptor _component;

    /// <summary>
    /// The same instance, or both null, counts as equal; otherwise equal counts plus every left
    /// entry found in right with an equal value means identical key sets.
    /// </summary>
    internal static bool SameEntries(IReadOnlyDictionary<string, string> left, IReadOnlyDictionary<string, string> right) =>
        ReferenceEquals(left, right) || (left != null && right != null && left.Count == right.Count && left.All(pair => right.TryGetValue(pair.Key, out string value) && value == pair.Value));

    /// <summary>
    /// Keys and components go through object.Equals, so null on both sides matches.
    /// </summary>
    public bool Equals(Fingerprint other) => other != null && object.Equals(this._key, other._key) && SameEntries(this._properties, other._properties) && object.Equals(this._component, other._component);
}
