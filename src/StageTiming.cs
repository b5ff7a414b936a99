/// <summary>
/// Pairs a stage id with statistics on its cumulative milliseconds.
/// </summary>
internal sealed class StageTiming
{
    [SerializedName("id")]
    public string Id { get; set; }

    [SerializedName("cumulative_ms")]
    public SampleStatistics2 CumulativeMs { get; set; }
}
