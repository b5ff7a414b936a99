/// <summary>
/// Device entry serialized as T, N and S for kind, name and state; payload, signature and checksum
/// are marked Computed.
/// </summary>
internal sealed class DeviceEntry3
{
    [SerializedName("T")]
    public App.Views.EntryKind Type { get; set; }

    [SerializedName("N")]
    public string Name { get; set; }

    [SerializedName("S")]
    public string State { get; set; }

    [Computed]
    public byte[] Payload { get; set; }

    [Computed]
    public byte[] Signature { get; set; }

    [Computed]
    public string Checksum { get; set; }
}
