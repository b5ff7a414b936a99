/// <summary>
/// Optional lower, upper and target thresholds, each paired with a histogram bucket, plus range
/// settings.
/// </summary>
internal sealed class ThresholdSet
{
    private readonly double? lowerThreshold;

    private readonly double? upperThreshold;

    private readonly double? targetThreshold;

    private readonly HistogramBucket lowerBucket;

    private readonly HistogramBucket upperBucket;

    private readonly HistogramBucket targetBucket;

    private readonly RangeSettings range;
}
