/// <summary>
/// An error message with a numeric code; Reason maps to the JSON field "message".
/// </summary>
internal sealed class ErrorResponse : CommandMessage
{
    [SerializedName("code")]
    public int Code { get; set; }

    [SerializedName("message")]
    public string Reason { get; set; }
}
