/*
 * Describes one driver setting: its native type, name, group, defaults in string, DWORD and binary
 * form, visibility flags, description, and lists of allowed values.
 */
using System.Collections.Generic;
using NvidiaX.NVIDIA.Native.NVAPI;

public sealed partial class ValueDescriptor
{
    /// <summary>
    /// Nullable, so a descriptor can exist before its native type is known.
    /// </summary>
    private NVDRS_SETTING_TYPE? settingType;
    private string settingName;
    private string groupName;
    private string defaultStringValue;
    /// <summary>
    /// The three defaults cover the string, 32-bit and byte-array kinds of setting values; the
    /// setting type shows which one applies.
    /// </summary>
    private uint defaultDwordValue;
    private byte[] defaultBinaryValue;
    private bool isHidden;
    private bool isApiExposed;
    private string description;
    /// <summary>
    /// One value list per setting kind, matching the three default fields.
    /// </summary>
    private List<SettingValue<string>> stringValues;
    private List<SettingValue<uint>> dwordValues;
    private List<SettingValue<byte[]>> binaryValues;

    public string Description
    {
        get => description;
        set => description = value;
    }
}
