/*
 * Holds a saved tweak snapshot: save time, version, optional tweaking mode and device entries,
 * each tagged with a one-letter key.
 */
using System;
using System.Collections.Generic;
using IxvoZa.Domain.Tweaks;

internal sealed class StoredFile
{
    [SerializedName("D")]
    public DateTime SavedAt { get; set; }

    [SerializedName("V")]
    public string Version { get; set; }

    [SerializedName("M")]
    public TweakingMode? Mode { get; set; }

    /// <summary>
    /// Get-only, marked Computed and given no key.
    /// </summary>
    [Computed]
    public bool IsValid { get; }

    [SerializedName("P")]
    public List<DeviceEntry3> Entries { get; set; }
}
