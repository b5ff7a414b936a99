/// <summary>
/// Stores one target's type, id, state and reason, all as mutable strings.
/// </summary>
internal sealed class TargetStatusEntry
{
    public string TargetType { get; set; }

    public string TargetId { get; set; }

    public string State { get; set; }

    public string Reason { get; set; }
}
