/*
 * Summarizes one sampling run as values that are set once, during initialization. Integer counts
 * record how many samples were expected and captured and how many fed each metric. Nullable
 * aggregates give maxima, averages and stable clock readings, so an absent value differs from
 * zero. String fields name the source behind each aggregate, and snapshot counters describe how
 * many aggregate snapshots were seen, how many distinct generations they had, how old they got,
 * and how many were stale or unavailable.
 */
using System.Collections.Generic;
internal sealed class SamplingSummary
{
    /// <summary>
    /// Per-metric counts such as temperature, load and clock are kept apart from CapturedSamples
    /// because each metric is counted on its own.
    /// </summary>
    private readonly int expectedSamples;
    private readonly int capturedSamples;
    private readonly int temperatureSamples;
    private readonly int loadSamples;
    private readonly int clockSamples;
    /// <summary>
    /// The PPT, TDC and EDC values are stored as the highest seen during the run, in float watts
    /// and amps, each nullable.
    /// </summary>
    private readonly float? maximumTemperatureCelsius;
    private readonly float? averageLoadPercent;
    private readonly float? averageEffectiveClockMhz;
    private readonly float? maximumObservedPptWatts;
    private readonly float? maximumObservedTdcAmps;
    private readonly float? maximumObservedEdcAmps;
    private readonly float? maximumPackagePowerWatts;
    /// <summary>
    /// Interval and gap times use double milliseconds, unlike the float sensor readings above.
    /// </summary>
    private readonly double? averageSampleIntervalMilliseconds;
    private readonly double? maximumSampleGapMilliseconds;
    /// <summary>
    /// A plain bool, so it is always either true or false, even when no temperature was sampled.
    /// </summary>
    private readonly bool softTemperatureThresholdReached;
    private readonly int targetClockSamples;
    private readonly int targetUtilizationSamples;
    private readonly int targetActivityMeasurementSamples;
    private readonly int targetActivitySamples;
    private readonly float? averageTargetEffectiveClockMhz;
    private readonly float? stableReportedCoreClockMhz;
    private readonly float? stableTargetEffectiveClockMhz;
    private readonly float? stableTargetActiveClockMhz;
    private readonly double? minimumTargetActiveResidencyFraction;
    private readonly double? stableClockStretchPercent;
    private readonly double? stableClockStretchVariationPercent;
    private readonly int stableClockStretchSamples;
    /// <summary>
    /// One double per stretch window, exposed as a read-only list.
    /// </summary>
    private readonly IReadOnlyList<double> stableClockStretchWindows;
    private readonly float? averageTargetUtilizationPercent;
    private readonly string aggregateTemperatureSource;
    private readonly string aggregateLoadSource;
    private readonly string aggregateEffectiveClockSource;
    private readonly string targetEffectiveClockSource;
    private readonly string targetUtilizationSource;
    private readonly string targetActivitySource;
    /// <summary>
    /// Snapshot counters give total samples, distinct generations, the greatest age seen, and how
    /// many snapshots were stale or unavailable.
    /// </summary>
    private readonly int aggregateSnapshotSamples;
    private readonly int uniqueAggregateSnapshotGenerations;
    private readonly double? maximumAggregateSnapshotAgeMilliseconds;
    private readonly int staleAggregateSnapshotSamples;
    private readonly int unavailableAggregateSnapshotSamples;
    /// <summary>
    /// Init accessors allow setting only in an object initializer or constructor, and the fields
    /// are readonly, so a summary never changes after creation.
    /// </summary>
    public int ExpectedSamples { get; init; }
    public int CapturedSamples { get; init; }
    public int TemperatureSamples { get; init; }
    public int LoadSamples { get; init; }
    public int ClockSamples { get; init; }
    public float? MaximumTemperatureCelsius { get; init; }
    public float? AverageLoadPercent { get; init; }
    public float? AverageEffectiveClockMhz { get; init; }
    public float? MaximumObservedPptWatts { get; init; }
    public float? MaximumObservedTdcAmps { get; init; }
    public float? MaximumObservedEdcAmps { get; init; }
    public float? MaximumPackagePowerWatts { get; init; }
    public double? AverageSampleIntervalMilliseconds { get; init; }
    public double? MaximumSampleGapMilliseconds { get; init; }
    public bool SoftTemperatureThresholdReached { get; init; }
    public int TargetClockSamples { get; init; }
    public int TargetUtilizationSamples { get; init; }
    public int TargetActivityMeasurementSamples { get; init; }
    public int TargetActivitySamples { get; init; }
    public float? AverageTargetEffectiveClockMhz { get; init; }
    public float? StableReportedCoreClockMhz { get; init; }
    public float? StableTargetEffectiveClockMhz { get; init; }
    public float? StableTargetActiveClockMhz { get; init; }
    public double? MinimumTargetActiveResidencyFraction { get; init; }
    public double? StableClockStretchPercent { get; init; }
    public double? StableClockStretchVariationPercent { get; init; }
    public int StableClockStretchSamples { get; init; }
    public IReadOnlyList<double> StableClockStretchWindows { get; init; }
    public float? AverageTargetUtilizationPercent { get; init; }
    public string AggregateTemperatureSource { get; init; }
    public string AggregateLoadSource { get; init; }
    public string AggregateEffectiveClockSource { get; init; }
    public string TargetEffectiveClockSource { get; init; }
    public string TargetUtilizationSource { get; init; }
    public string TargetActivitySource { get; init; }
    public int AggregateSnapshotSamples { get; init; }
    public int UniqueAggregateSnapshotGenerations { get; init; }
    public double? MaximumAggregateSnapshotAgeMilliseconds { get; init; }
    public int StaleAggregateSnapshotSamples { get; init; }
    public int UnavailableAggregateSnapshotSamples { get; init; }
    /// <summary>
    /// These two have neither a setter nor an init accessor, so object initializers cannot set
    /// them.
    /// </summary>
    public bool TemperatureTelemetryAvailable { get; }
    public double SamplingCoverage { get; }
}
