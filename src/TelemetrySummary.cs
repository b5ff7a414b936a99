/// <summary>
/// Carries a telemetry summary under snake_case serialized names: a raw schema version, a
/// statistics model version string, a completeness flag, 64-bit samples and dropped counts, and a
/// nested StatisticsPlan. Each property only reads and writes its own backing field, so nothing is
/// checked or derived on set, and Dropped is never subtracted from Samples.
/// </summary>
internal sealed class TelemetrySummary
{
    private int rawSchemaVersion;
    private string statisticsModelVersion;
    private bool isComplete;
    private long samples;
    private long dropped;
    private StatisticsPlan statistics;
    [SerializedName("raw_schema_version")]
    public int RawSchemaVersion
    {
        get => rawSchemaVersion;
        set => rawSchemaVersion = value;
    }
    [SerializedName("statistics_model_version")]
    public string StatisticsModelVersion
    {
        get => statisticsModelVersion;
        set => statisticsModelVersion = value;
    }
    [SerializedName("complete")]
    public bool IsComplete
    {
        get => isComplete;
        set => isComplete = value;
    }
    [SerializedName("samples")]
    public long Samples
    {
        get => samples;
        set => samples = value;
    }
    [SerializedName("dropped")]
    public long Dropped
    {
        get => dropped;
        set => dropped = value;
    }
    [SerializedName("statistics")]
    public StatisticsPlan Statistics
    {
        get => statistics;
        set => statistics = value;
    }
}
