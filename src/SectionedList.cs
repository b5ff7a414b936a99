using System.Collections.Generic;

internal sealed class SectionedList
{
    private readonly IReadOnlyList<LogicalCoreMapping> mappings;
    private readonly IReadOnlyList<StateSnapshot2> snapshots;
    private readonly string title;
    private readonly bool isExpanded;
    private readonly string header;
    private readonly string footer;
}
