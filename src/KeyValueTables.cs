/*
 * Static holder of four read-only lists of string pairs and a combined list, plus primary and
 * secondary entry lists. The combined list and the two properties are visible to the whole
 * assembly, while the four source lists stay private.
 */
using System.Collections.Generic;

internal static class KeyValueTables {
    static readonly IReadOnlyList<(string, string)> firstTable;
    static readonly IReadOnlyList<(string, string)> secondTable;
    static readonly IReadOnlyList<(string, string)> thirdTable;
    static readonly IReadOnlyList<(string, string)> fourthTable;
    internal static readonly IReadOnlyList<(string, string)> combinedTable;

    internal static IReadOnlyList<(string, string)> PrimaryEntries {
        get;
    }

    internal static IReadOnlyList<(string, string)> SecondaryEntries {
        get;
    }
}
