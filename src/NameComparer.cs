/*
 * Compares ComparableRecord items by their Value strings alone, ordinally, with or without case;
 * Default creates a case-insensitive instance on first read and reuses it.
 */
using System;
using System.Collections.Generic;

[Flag]
internal sealed partial class NameComparer : IEqualityComparer<ComparableRecord>
{
  [Level(2)]
  private static NameComparer instance;

  private readonly StringComparison comparison;

  public NameComparer(bool ignoreCase)
  {
    comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
  }

  [Level(1)]
  public static NameComparer Default
  {
    [Scope(1)]
    get
    {
      if (NameComparer.instance == null)
      {
        NameComparer.instance = new NameComparer(true);
      }

      return NameComparer.instance;
    }
  }

    public bool Equals(ComparableRecord x, ComparableRecord y) => string.Equals(x.Value, y.Value, comparison);

    /// <summary>
    /// A null Value hashes to 0; others hash through the StringComparer for the same comparison, so
    /// "ABC" and "abc" hash alike when case is ignored.
    /// </summary>
    public int GetHashCode(ComparableRecord obj) => obj.Value == null ? 0 : System.StringComparer.FromComparison(comparison).GetHashCode(obj.Value);
}
