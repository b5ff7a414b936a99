using System;
using System.Collections.Generic;

internal sealed class KeywordLists
{
    public static readonly HashSet<string> NameSet1 = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    public static readonly HashSet<string> NameSet2 = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

    public static List<string> KeywordList1 = new List<string>();
    public static List<string> KeywordList2 = new List<string>();
    public static List<string> KeywordList3 = new List<string>();
    public static List<string> KeywordList4 = new List<string>();
    public static List<string> KeywordList5 = new List<string>();
    public static List<string> KeywordList6 = new List<string>();
    public static List<string> KeywordList7 = new List<string>();
    public static List<string> KeywordList8 = new List<string>();
    public static List<string> KeywordList9 = new List<string>();
    public static List<string> KeywordList10 = new List<string>();
    public static List<string> KeywordList11 = new List<string>();
    public static List<string> KeywordList12 = new List<string>();
    public static List<string> KeywordList13 = new List<string>();
    public static List<string> FileExtensions = new List<string>();
}
