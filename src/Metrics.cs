/// <summary>
/// Tracks byte and item totals, sample, failure and pending counts, a timestamp, and a rate.
/// </summary>
internal sealed class Metrics
{
    internal long totalBytes;

    internal long totalCount;

    long lastTimestamp;

    int sampleCount;

    int failureCount;

    int pendingCount;

    double rate;
}
