/// <summary>
/// Base message: a converter-serialized cmd kind plus a nonce.
/// </summary>
internal abstract class CommandMessage
{
    [SerializedName("cmd")]
    [Arguments(typeof(EventKindConverter))]
    public App.Views.EventKind Command { get; set; }

    [SerializedName("nonce")]
    public string Nonce { get; set; }
}
