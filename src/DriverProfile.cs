/*
 * One part of a partial, comparable per-game driver profile. It holds the name, version, GPU
 * support flags, application names and counts, with Version starting at zero.
 */
using System;
using NvidiaX.NVIDIA.Native.NVAPI;

public sealed partial class DriverProfile : IComparable<DriverProfile>
{
    public int Version { get; set; } = 0;
    public string ProfileName { get; set; }
    private NVDRS_GPU_SUPPORT supportFlags;
    private bool isFromSettings = false;
    private int numberOfApplications = 0;
    private string[] appNames;
    private int numSettings = 0;

    public int CompareTo(DriverProfile other) => string.Compare(ProfileName, other?.ProfileName, StringComparison.OrdinalIgnoreCase);
}
