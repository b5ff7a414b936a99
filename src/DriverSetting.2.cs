/*
 * Describes one driver setting as read from serialized data. Its ID and its optional default are
 * stored as hexadecimal text and parsed on each read.
 */
using System;
using System.Collections.Generic;

[ResourceAttributeBase]
public sealed class DriverSetting
{
    [SerializedName("UserfriendlyName")]
    public string UserFriendlyName { get; set; }

    [SerializedName("HexSettingID")]
    public string HexSettingId { get; set; }

    [SerializedName("Description")]
    public string Description { get; set; }

    [SerializedName("GroupName")]
    public string GroupName { get; set; }

    [SerializedName("OverrideDefault")]
    public string OverrideDefault { get; set; }

    [SerializedName("MinRequiredDriverVersion")]
    public float MinRequiredDriverVersion { get; set; }

    [SerializedName("Hidden")]
    public bool IsHidden { get; set; }

    [SerializedName("HasConstraints")]
    public bool HasConstraints { get; set; }

    [SerializedName("DataType")]
    public string DataType { get; set; }

    [SerializedName("SettingValues")]
    public List<SettingValueOption> SettingValues { get; set; }

    // Helper properties
    public uint SettingId => Convert.ToUInt32(HexSettingId, 16);
    /// <summary>
    /// A null OverrideDefault gives null. Otherwise the text is parsed in base 16, so "10" gives
    /// 16, and text that is not hex throws when read.
    /// </summary>
    public uint? DefaultValue => OverrideDefault != null ? Convert.ToUInt32(OverrideDefault, 16) : null;
}
