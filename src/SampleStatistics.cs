internal sealed class SampleStatistics
{
    private readonly int count;
    private readonly int discarded;
    private readonly double? minimum;
    private readonly double? maximum;
    private readonly double? mean;
    private readonly double? median;
    private readonly double? deviation;
    private readonly double? lowerPercentile;
    private readonly double? upperPercentile;
}
