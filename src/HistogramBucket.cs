/// <summary>
/// Carries one bucket count, made nullable so that an absent count differs from zero.
/// </summary>
internal sealed class HistogramBucket
{
    public long? Count { get; init; }
}
