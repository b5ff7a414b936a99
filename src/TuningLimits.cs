internal sealed class TuningLimits
{
    private readonly eyk settings;
    private readonly double? limit;
    private readonly int minimum;
    private readonly int maximum;
}
