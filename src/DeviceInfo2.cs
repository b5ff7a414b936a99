/// <summary>
/// Read-only availability, support and enabled flags, plus nullable name, vendor and version
/// strings.
/// </summary>
internal sealed class DeviceInfo2
{
    readonly bool isAvailable;
    readonly bool isSupported;
    readonly bool isEnabled;
    readonly string? name;
    readonly string? vendor;
    readonly string? version;
}
