/*
 * Equality comparer for KeyRecord, holding a nullable static instance slot and a StringComparison
 * mode.
 */
using System.Collections.Generic;

[Frozen]
internal sealed partial class KeyComparer : IEqualityComparer<KeyRecord> {
    private static KeyComparer? instance;
    private readonly System.StringComparison comparison;

    public bool Equals(KeyRecord x, KeyRecord y) => string.Equals(x?.Value, y?.Value, comparison);

    public int GetHashCode(KeyRecord obj) => obj?.Value == null ? 0 : System.StringComparer.FromComparison(comparison).GetHashCode(obj.Value);
}
