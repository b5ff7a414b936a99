using System.Runtime.Versioning;
using System.Security.Authentication;

using Microsoft.Win32;

#nullable disable

internal sealed class DeviceInfo6
{
    private readonly int vendorId;
    private readonly int deviceId;

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Name { get; init; }

    /// <summary>
    /// Gets the manufacturer.
    /// </summary>
    public string Manufacturer { get; init; }
}
