/*
 * Describes one driver setting and exposes its known values by type. Values turns the matching
 * list of observed values into key/value entries, and DefaultValue picks the entry equal to the
 * stored default. Both switch on _type first, so an unset or unhandled type gives an empty
 * sequence or null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NvidiaX.NVIDIA.Native.NVAPI;
using NvidiaX.NVIDIA.Native.Structs;

public sealed class DriverSetting
{
    /// <summary>
    /// Chooses which value list both properties read; null matches no case.
    /// </summary>
    private NVDRS_SETTING_TYPE? _type;
    private string? _stringDefault;
    private string? _stringCurrent;
    private string? _stringMin;
    private string? _stringMax;
    private uint _uintDefault;
    private ulong _u64Default;
    private byte[]? _binaryDefault;
    private bool _boolDefaultValid;
    private bool _boolCurrentValid;
    private string? _description;
    /// <summary>
    /// A list is read only when _type matches it; if that list is null, Values is empty and
    /// DefaultValue is null.
    /// </summary>
    private List<ObservedValue<string>>? _stringValues;
    private List<ObservedValue<uint>>? _uintValues;
    private List<ObservedValue<ulong>>? _u64Values;
    private List<ObservedValue<byte[]>>? _binaryValues;

    public string? Description { get; set; }
    public IEnumerable<IKeyValueStore> Values
    {
        get
        {
            // String and wide-string types share one list; any other type gives no entries.
            return _type switch
            {
                NVDRS_SETTING_TYPE.NVDRS_DWORD_TYPE =>
                    _uintValues?.Select(v => new IKeyValueStore(v.Value, v.Text)) ?? Enumerable.Empty<IKeyValueStore>(),
                NVDRS_SETTING_TYPE.NVDRS_BINARY_TYPE =>
                    _binaryValues?.Select(v => new IKeyValueStore(v.Value, v.Text)) ?? Enumerable.Empty<IKeyValueStore>(),
                NVDRS_SETTING_TYPE.NVDRS_STRING_TYPE or NVDRS_SETTING_TYPE.NVDRS_WSTRING_TYPE =>
                    _stringValues?.Select(v => new IKeyValueStore(v.Value, v.Text)) ?? Enumerable.Empty<IKeyValueStore>(),
                _ => Enumerable.Empty<IKeyValueStore>()
            };
        }
    }
    public IKeyValueStore? DefaultValue
    {
        get
        {
            // The first observed value equal to the default wins, so duplicates resolve to the
            // earliest, and no match gives null. Binary values compare by content, so an entry
            // {1,2} matches a default {1,2} held in another array.
            return _type switch
            {
                NVDRS_SETTING_TYPE.NVDRS_DWORD_TYPE => _uintValues?.Where(v => v.Value == _uintDefault)
                                                                   .Select(v => new IKeyValueStore(v.Value, v.Text))
                                                                   .FirstOrDefault(),
                NVDRS_SETTING_TYPE.NVDRS_BINARY_TYPE => _binaryValues?.Where(v => v.Value.SequenceEqual(_binaryDefault!))
                                                                      .Select(v => new IKeyValueStore(v.Value, v.Text))
                                                                      .FirstOrDefault(),
                NVDRS_SETTING_TYPE.NVDRS_STRING_TYPE or NVDRS_SETTING_TYPE.NVDRS_WSTRING_TYPE =>
                    _stringValues?.Where(v => v.Value == _stringDefault)
                                  .Select(v => new IKeyValueStore(v.Value, v.Text))
                                  .FirstOrDefault(),
                _ => null,
            };
        }
    }
}
