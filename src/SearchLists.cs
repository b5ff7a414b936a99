using System.Collections.Generic;

internal sealed class SearchLists
{
    public static readonly HashSet<string> ReservedNames;

    public static readonly HashSet<string> BlockedNames;

    public static List<string> SearchTerms;

    public static List<string> IgnoredFolders;

    public static List<string> IncludeTerms;

    public static List<string> ExcludeTerms;

    public static List<string> PathPrefixes;

    public static List<string> PathSuffixes;

    public static List<string> Keywords;

    public static List<string> Aliases;

    public static List<string> Tags;

    public static List<string> Categories;

    public static List<string> Labels;

    public static List<string> Sections;

    public static List<string> Markers;
}
