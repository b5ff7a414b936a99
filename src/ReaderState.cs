/// <summary>
/// Mutable reader bookkeeping: position, index, depth and optional maxDepth, line number and
/// position, two ulong counters, text, metrics and status flags.
/// </summary>
public sealed class ReaderState
{
    private int position;
    private bool isActive;
    private int depth;
    private ulong totalCount;
    private bool hasValue;
    private MetricsBlock metrics;
    private string text;
    private int lineNumber;
    private int linePosition;
    private int index;
    private bool isComplete;
    private ulong lastCount;
    private int? maxDepth;
}
