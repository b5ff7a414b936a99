/// <summary>
/// Base for serialized commands: a converter-read command kind under "cmd", plus a nonce.
/// </summary>
internal abstract class CommandEnvelope
{
    [SerializedName("cmd")]
    [TypedArgs(typeof(CommandConverter))]
    public App.Views.CommandKind Command { get; set; }

    [SerializedName("nonce")]
    public string Nonce { get; set; }
}
