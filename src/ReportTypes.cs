using System.Collections.Generic;

internal static class ReportTypes
{
    private sealed class ReportSection
    {
        public IReadOnlyList<ExecutableProfile> Profiles;
        public HashSet<string> Names;
        public List<ReportTypes.ReportItem> Items;
        public string Title;
    }

    private sealed class ReportItem
    {
        private readonly string name;
        private readonly ProcessInfo process;
    }

    private sealed class ReportNote
    {
        public string Text;
    }
}
