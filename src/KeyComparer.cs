/*
 * Equality comparer for KeyRecord, holding a nullable static instance slot and a StringComparison
 * mode.
 */
using System.Collections.Generic;

[Frozen]
internal sealed partial class KeyComparer : IEqualityComparer<KeyRecord> {
    private static KeyComparer? instance;
    private readonly System.StringComparison comparison;
}
