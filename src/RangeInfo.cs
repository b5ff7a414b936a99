/*
 * Immutable range with long start and end, a validity flag and a read-only segment list.
 */
using System.Collections.Generic;

internal sealed class RangeInfo
{
    private readonly long start;
    private readonly long end;
    private readonly bool isValid;
    private readonly System.Collections.Generic.IReadOnlyList<SegmentInfo> segments;
}
