/// <summary>
/// Records clock readings in MHz at a named stage, with a stretch verdict and stretch percent. It
/// also gives baseline and candidate effective clocks and the allowed extra stretch.
/// </summary>
internal sealed class ClockSnapshot
{
    public string Stage { get; init; }

    public StretchVerdict Classification { get; init; }

    public double? CoreClockMhz { get; init; }

    public double? EffectiveClockMhz { get; init; }

    public double? StretchPercent { get; init; }

    public double? BaselineEffectiveMhz { get; init; }

    public double? CandidateEffectiveMhz { get; init; }

    public double? AllowedAdditionalStretchPercent { get; init; }
}
