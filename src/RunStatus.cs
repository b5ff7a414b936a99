/// <summary>
/// Pairs a run id with a status; both are init-only.
/// </summary>
internal sealed class RunStatus
{
    public string RunId { get; init; }
    public string Status { get; init; }
}
