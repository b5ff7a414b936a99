/*
 * Defines data types for disks and devices. DiskQueries nests DiskEntry and DiskCandidate and
 * keeps two static cached strings that are shared across all callers. DevicePolicy pairs a
 * DeviceInfo with the interrupt mode, affinity mask and priority wanted for it. DeviceInfo records
 * a device's identity, current mode, affinity and priority, which interrupt modes it supports,
 * whether a reboot is required, and its registry paths and values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Management;
using System.Management.Automation;
using System.Security.Principal;
using System.IO;
using Microsoft.Win32.TaskScheduler;
using System.Net.NetworkInformation;

public static class DiskQueries
{
    /// <summary>
    /// Static, so a single value is shared by every caller for the life of the process.
    /// </summary>
    private static string cachedState;
    private static string cachedMessage;

    public sealed class DiskEntry
    {
        private string name;
        private string path;
        private long freeSpace;
        private long totalSpace;
        private bool isReady;

        public string Name
        {
            get;
            set;
        }

        public string Path
        {
            get;
            set;
        }
    }

    public sealed class DiskCandidate
    {
        private string letter;
        private string name;
        private string path;
        private bool isRemovable;
        private bool hasPageFile;
    }
}

public sealed class DevicePolicy
{
    private DeviceInfo device;
    /// <summary>
    /// A new policy starts at InterruptMode.Auto, while a DeviceInfo's current mode starts at
    /// Unknown, so the two differ until one of them is set.
    /// </summary>
    private App.Views.InterruptMode desiredMode = App.Views.InterruptMode.Auto;
    private string desiredAffinityMask;
    private int desiredPriority;
    private IReadOnlyDictionary<string, string> desiredValues;

    private bool isEnabled = true;

    /// <summary>
    /// Stores the reference as given, so the policy and the caller share the same DeviceInfo
    /// object.
    /// </summary>
    public DeviceInfo Device
    {
        get => device;
        set => device = value;
    }

    public App.Views.InterruptMode DesiredMode
    {
        get => desiredMode;
        set => desiredMode = value;
    }

    public string DesiredAffinityMask
    {
        get => desiredAffinityMask;
        set => desiredAffinityMask = value;
    }

    public int DesiredPriority
    {
        get => desiredPriority;
        set => desiredPriority = value;
    }
}

public sealed partial class DeviceInfo
{
    private Guid deviceId;
    private string deviceInstancePath;
    private string vendor;
    private string iconKey;
    private App.Views.InterruptMode currentMode = App.Views.InterruptMode.Unknown;
    private string currentAffinityMask;
    private int currentPriority;
    private bool supportsMsi;
    private bool supportsMsiX;
    private bool supportsLegacy;
    private bool requiresReboot;
    private IReadOnlyList<string> registryPaths;
    private IReadOnlyDictionary<string, string> registryValues;
    private int logicalProcessorCount;

    public Guid DeviceId
    {
        get;
        set;
    }

    public string DeviceInstancePath
    {
        get;
        set;
    }

    public string Vendor
    {
        get;
        set;
    }

    public string DeviceClass
    {
        get;
        set;
    }

    public string IconKey
    {
        get;
        set;
    }

    /// <summary>
    /// The only property in DeviceInfo backed by a field, so it starts at InterruptMode.Unknown
    /// instead of the enum's default value.
    /// </summary>
    public App.Views.InterruptMode CurrentMode
    {
        get => currentMode;
        set => currentMode = value;
    }

    public string CurrentAffinityMask
    {
        get;
        set;
    }

    public int CurrentPriority
    {
        get;
        set;
    }

    public bool SupportsMsi
    {
        get;
        set;
    }

    public bool SupportsMsiX
    {
        get;
        set;
    }

    public bool SupportsLegacy
    {
        get;
        set;
    }

    public bool RequiresReboot
    {
        get;
        set;
    }

    public IReadOnlyList<string> RegistryPaths
    {
        get;
        set;
    }

    public IReadOnlyDictionary<string, string> RegistryValues
    {
        get;
        set;
    }

    public int LogicalProcessorCount
    {
        get;
        set;
    }
}
