/*
 * Holds identifying strings for a machine's board and firmware, each empty by default; Unknown is
 * one shared instance with all of them empty.
 */
#pragma warning disable DYN01

internal sealed class HardwareInfo
{
    public static readonly HardwareInfo Unknown = new HardwareInfo();

    public string Vendor { get; init; } = string.Empty;
    public string Manufacturer { get; init; } = string.Empty;
    public string Product { get; init; } = string.Empty;
    public string Version { get; init; } = string.Empty;
    public string BiosVersion { get; init; } = string.Empty;
    public string BiosReleaseDate { get; init; } = string.Empty;
}
