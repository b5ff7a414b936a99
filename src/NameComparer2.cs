/*
 * Treats items as equal when their Value strings match under the stored comparison, and hashes
 * with the matching comparer so equal items hash alike; a null Value hashes to 0.
 */
using System;
using System.Collections.Generic;

internal sealed partial class NameComparer2 : IEqualityComparer<ComparedItem>
{
    private readonly StringComparison comparison;

    public static NameComparer2 Instance { get; }

    public bool Equals(ComparedItem x, ComparedItem y) => string.Equals(x.Value, y.Value, comparison);

    public int GetHashCode(ComparedItem obj) => obj.Value == null ? 0 : System.StringComparer.FromComparison(comparison).GetHashCode(obj.Value);
}
