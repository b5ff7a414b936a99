/*
 * A static scanner shares one regex and one string set across all calls, with three private record
 * types. The first pairs a version with a Count, the second adds source, name and publisher, and
 * the third adds name and date.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal static class InstalledAppScanner
{
    private static readonly Regex namePattern;
    private static readonly HashSet<string> nameSet;

    /// <summary>
    /// Tallies how many times one version string was seen.
    /// </summary>
    private sealed class VersionEntry
    {
        public string Version { get; set; }

        public int Count { get; set; }
    }

    private sealed class SourcedAppInfo
    {
        public string Source { get; set; }

        public string Name { get; set; }

        public string Publisher { get; set; }

        public string Version { get; set; }

        public int Count { get; set; }
    }

    /// <summary>
    /// Unlike SourcedAppInfo, this keeps a date in place of source and publisher.
    /// </summary>
    private sealed class NamedVersionInfo
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public string Date { get; set; }

        public int Count { get; set; }
    }
}
