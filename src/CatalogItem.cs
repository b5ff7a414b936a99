/*
 * Describes a graphics driver profile by name, GPU support data, predefined flag and application
 * and setting counts, and can be ordered against other profiles.
 */
using System;
using NvidiaX.NVIDIA.Native.NVAPI;

public sealed partial class CatalogItem : IComparable<CatalogItem>
{
    private int id;
    private string profileName;
    private NVDRS_GPU_SUPPORT gpuSupport;
    private bool isPredefined;
    private int applicationCount;
    private int settingCount;

    public CatalogItem(string profileName, bool isPredefined, int applicationCount, int settingCount)
    {
        this.profileName = profileName;
        this.isPredefined = isPredefined;
        this.applicationCount = applicationCount;
        this.settingCount = settingCount;
    }

    public bool IsPredefined => isPredefined;

    public string ProfileName
    {
        get => profileName;
        set => profileName = value;
    }

    public int CompareTo(CatalogItem other) => other == null ? 1 : string.Compare(profileName, other.profileName, System.StringComparison.OrdinalIgnoreCase);
}
