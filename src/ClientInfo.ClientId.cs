/// <summary>
/// Client record whose properties serialize under the keys "v" and "client_id".
/// </summary>
internal sealed partial class ClientInfo
{
    [SerializedName("v")]
    public int Version { get; set; }

    [SerializedName("client_id")]
    public string ClientId { get; set; }
}
