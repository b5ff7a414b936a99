/*
 * Describes one device's interrupt setup: its identity and class, the mode, affinity mask and
 * priority it has now, which of MSI, MSI-X and legacy modes it supports, whether a change needs a
 * reboot, and the registry paths and values behind it. Every property passes straight through to
 * its field with no checks and no change notification, so callers fill it and keep its values
 * consistent.
 */
using System;

public sealed class ConfigSource
{
    private System.Guid deviceId;
    private string deviceInstancePath;
    private string name;
    private string vendor;
    private string deviceClass;
    private string iconKey;
    private App.Views.InterruptMode currentMode;
    private string currentAffinityMask;
    private int currentPriority;
    private bool supportsMsi;
    private bool supportsMsiX;
    private bool supportsLegacy;
    private bool requiresReboot;
    private System.Collections.Generic.IReadOnlyList<string> registryPaths;
    private System.Collections.Generic.IReadOnlyDictionary<string, string> registryValues;
    private int logicalProcessorCount;

    public System.Guid DeviceId
    {
        get => this.deviceId;
        set => this.deviceId = value;
    }

    public string DeviceInstancePath
    {
        get => this.deviceInstancePath;
        set => this.deviceInstancePath = value;
    }

    public string Name
    {
        get => this.name;
        set => this.name = value;
    }

    public string Vendor
    {
        get => this.vendor;
        set => this.vendor = value;
    }

    public string DeviceClass
    {
        get => this.deviceClass;
        set => this.deviceClass = value;
    }

    public string IconKey
    {
        get => this.iconKey;
        set => this.iconKey = value;
    }

    /// <summary>
    /// Nothing here ties CurrentMode to the Supports flags, so a mode marked unsupported can still
    /// be stored.
    /// </summary>
    public App.Views.InterruptMode CurrentMode
    {
        get => this.currentMode;
        set => this.currentMode = value;
    }

    /// <summary>
    /// The mask is kept as text, so whoever reads it must turn it into processor bits and check it
    /// against LogicalProcessorCount.
    /// </summary>
    public string CurrentAffinityMask
    {
        get => this.currentAffinityMask;
        set => this.currentAffinityMask = value;
    }

    public int CurrentPriority
    {
        get => this.currentPriority;
        set => this.currentPriority = value;
    }

    public bool SupportsMsi
    {
        get => this.supportsMsi;
        set => this.supportsMsi = value;
    }

    public bool SupportsMsiX
    {
        get => this.supportsMsiX;
        set => this.supportsMsiX = value;
    }

    public bool SupportsLegacy
    {
        get => this.supportsLegacy;
        set => this.supportsLegacy = value;
    }

    public bool RequiresReboot
    {
        get => this.requiresReboot;
        set => this.requiresReboot = value;
    }

    /// <summary>
    /// These setters replace the whole collection; the read-only interfaces only stop changes made
    /// through this reference.
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<string> RegistryPaths
    {
        get => this.registryPaths;
        set => this.registryPaths = value;
    }

    public System.Collections.Generic.IReadOnlyDictionary<string, string> RegistryValues
    {
        get => this.registryValues;
        set => this.registryValues = value;
    }

    public int LogicalProcessorCount
    {
        get => this.logicalProcessorCount;
        set => this.logicalProcessorCount = value;
    }
}
