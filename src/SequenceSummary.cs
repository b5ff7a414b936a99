/// <summary>
/// Immutable tally for one name: counts of items, directories and compressed entries, plus 64-bit
/// totals for size, offset and flags.
/// </summary>
internal sealed class SequenceSummary
{
    private readonly string name;
    private readonly int itemCount;
    private readonly int directoryCount;
    private readonly int compressedCount;
    private readonly long totalSize;
    private readonly long totalOffset;
    private readonly long flagsTotal;
}
