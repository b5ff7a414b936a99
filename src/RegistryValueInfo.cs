/// <summary>
/// Pairs a display name with a value kept as hex text, each under its SerializedName key.
/// </summary>
[HardwareTarget]
public sealed class RegistryValueInfo
{
    [SerializedName("UserfriendlyName")]
    public string UserfriendlyName { get; set; }

    [SerializedName("HexValue")]
    public string HexValue { get; set; }
}
