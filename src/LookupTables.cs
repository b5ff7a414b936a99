using System.Collections.Generic;

internal static partial class LookupTables
{
    public static List<string> TrustedNames;

    public static Dictionary<string, string> NameMap;

    public static List<string> ExcludedNames;

    public static Dictionary<string, string> AliasMap;

    public static Dictionary<string, string> PathMap;

    public static List<string> IgnoredPaths;

    public static Dictionary<string, List<string>> GroupedValues;
}
