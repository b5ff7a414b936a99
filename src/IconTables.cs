/*
 * Static lookup tables: integer ranks by icon name and by alias, and Material icon kinds by name.
 */
using System.Collections.Generic;
using Material.Icons;

public static class IconTables
{
    public static readonly IReadOnlyDictionary<string, int> RankByName;

    public static readonly IReadOnlyDictionary<string, int> RankByAlias;

    public static readonly Dictionary<string, MaterialIconKind> KindByName;
}
