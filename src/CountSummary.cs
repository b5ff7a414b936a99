/// <summary>
/// Read-only value type holding a single total count.
/// </summary>
internal readonly struct CountSummary
{
    public int Total { get; }
}
