/// <summary>
/// Bundles canonical score inputs, an optional display latency measurement and diagnostics. Only
/// the diagnostics key has an extra Optional setting on its attribute.
/// </summary>
internal sealed class OptimizationInfo2
{
    [SerializedName("canonical_score_inputs")]
    public BenchmarkResults CanonicalScoreInputs { get; set; }

    [SerializedName("optional_display_latency")]
    public LatencyMeasurement OptionalDisplayLatency { get; set; }

    [SerializedName("diagnostics", Precision = EntrySource.Optional)]
    public RunReport Diagnostics { get; set; }
}
