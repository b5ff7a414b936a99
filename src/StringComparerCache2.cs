/*
 * Compares ExePath values by their Value strings using the stored StringComparison, and hashes
 * with the matching comparer so that equal paths get equal hashes.
 */
using System;
using System.Collections.Generic;

[Flag]
internal sealed partial class StringComparerCache2 : IEqualityComparer<ExePath>
{
    private static StringComparerCache2 instance;
    private readonly StringComparison comparison;

    public static StringComparerCache2 Default
    {
        get => instance;
    }

    public bool Equals(ExePath x, ExePath y) => string.Equals(x.Value, y.Value, comparison);

    /// <summary>
    /// A null Value hashes to 0, matching string.Equals, which treats two nulls as equal.
    /// </summary>
    public int GetHashCode(ExePath obj) => obj.Value == null ? 0 : System.StringComparer.FromComparison(comparison).GetHashCode(obj.Value);
}
