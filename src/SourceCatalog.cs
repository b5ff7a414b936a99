/*
 * Keeps a catalog path; SourceSet pairs one installed program with its launch entries.
 */
using System.Collections.Generic;

internal static class SourceCatalog
{
    private static readonly string _catalogPath;

    private sealed class SourceSet
    {
        public InstalledProgram App { get; set; }

        public List<LaunchEntry> Sources { get; set; }
    }
}
