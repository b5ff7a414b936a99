/// <summary>
/// Command message whose optional event value is serialized as evt through a converter.
/// </summary>
internal sealed class EventTypeFilter : CommandMessage
{
    [SerializedName("evt")]
    [Arguments(typeof(EventKindConverter))]
    public RpcCommand? EventValue { get; set; }
}
