/// <summary>
/// Read-only value that holds an index, a 64-bit start and length, and a label.
/// </summary>
internal readonly struct SegmentInfo
{
    private readonly int index;
    private readonly long start;
    private readonly long length;
    private readonly string label;
}
