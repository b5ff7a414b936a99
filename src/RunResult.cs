/// <summary>
/// Holds a run's status, run id and bundle string under their snake_case serialized keys.
/// </summary>
internal sealed class RunResult
{
    [SerializedName("status")]
    public string Status { get; set; }

    [SerializedName("run_id")]
    public string RunId { get; set; }

    [SerializedName("bundle")]
    public string Bundle { get; set; }
}
