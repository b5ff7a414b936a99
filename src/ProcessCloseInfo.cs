/// <summary>
/// Process id with close reason; CloseReason is a field, not a property.
/// </summary>
internal sealed class ProcessCloseInfo : ILookupResolver
{
    [SerializedName("close_reason")]
    public string CloseReason;

    [SerializedName("pid")]
    public int ProcessId { get; set; }
}
