/// <summary>
/// One latency table row: number and label, with baseline and loaded deltas, cumulative values and
/// statistics, all preformatted strings.
/// </summary>
internal sealed class LatencyRow
{
    public string Number { get; }
    public string Label { get; }
    public string BaselineDelta { get; }
    public string BaselineCumulative { get; }
    public string LoadedDelta { get; }
    public string LoadedCumulative { get; }
    public string BaselineStatistics { get; }
    public string LoadedStatistics { get; }
}
