/// <summary>
/// Frame-time stability figures exchanged under snake_case JSON names. Every value is nullable, so
/// a missing or null field stays null instead of reading as zero or false.
/// </summary>
internal sealed class StabilityMetrics
{
    [SerializedName("stall_rate")]
    public double? StallRate { get; set; }

    [SerializedName("worst_five_mean_ms")]
    public double? WorstFiveMeanMs { get; set; }

    [SerializedName("first_last_quartile_drift")]
    public double? FirstLastQuartileDrift { get; set; }

    [SerializedName("local_deviation_p95")]
    public double? LocalDeviationP95 { get; set; }

    [SerializedName("oscillation_rate")]
    public double? OscillationRate { get; set; }

    [SerializedName("bimodal")]
    public bool? Bimodal { get; set; }
}
