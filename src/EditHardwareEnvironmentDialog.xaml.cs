/*
 * Describes installed memory as a record that can be serialized. It covers total size, DDR
 * generation, module count, per-module capacities, configured speed and clock, channel and gear
 * modes, primary timings, the XMP/EXPO text, and per-module manufacturers, models and ranks, plus
 * an active timings snapshot. Every property is init-only, so its values are fixed once the object
 * is built. Each property carries a SerializedName with a snake_case key and Precision set to
 * EntrySource.Ignore.
 */
using System.Collections.Generic;

using MemoryMsrReader = IxvoZa.Modules.Common.Utils.Hardware.MemoryMsrReader;

internal sealed class MemoryModuleInfo
{
    private readonly MemoryMsrReader.ActiveMemorySnapshot _activeTimings;
    /// <summary>
    /// The numeric fields are nullable, so a value that was never set stays null and is kept
    /// distinct from a real zero.
    /// </summary>
    private readonly long? _totalBytes;
    private readonly string _ddrGeneration;
    private readonly int? _moduleCount;
    private readonly List<long> _moduleCapacitiesBytes;
    private readonly int? _configuredSpeedMtps;
    private readonly double? _memoryClockMhz;
    private readonly string _channelMode;
    private readonly int? _casLatency;
    private readonly int? _trcd;
    private readonly int? _trp;
    private readonly int? _tras;
    private readonly int? _trc;
    private readonly int? _commandRate;
    private readonly string _gearMode;
    private readonly string _xmpExpo;
    private readonly List<string> _manufacturers;
    private readonly List<string> _models;
    private readonly List<int> _ranks;

    [SerializedName("active_timings", Precision = EntrySource.Ignore)]
    public MemoryMsrReader.ActiveMemorySnapshot ActiveTimings { get => _activeTimings; init => _activeTimings = value; }

    [SerializedName("total_bytes", Precision = EntrySource.Ignore)]
    public long? TotalBytes { get => _totalBytes; init => _totalBytes = value; }

    [SerializedName("ddr_generation", Precision = EntrySource.Ignore)]
    public string DdrGeneration { get => _ddrGeneration; init => _ddrGeneration = value; }

    [SerializedName("module_count", Precision = EntrySource.Ignore)]
    public int? ModuleCount { get => _moduleCount; init => _moduleCount = value; }

    [SerializedName("module_capacities_bytes", Precision = EntrySource.Ignore)]
    public List<long> ModuleCapacitiesBytes { get => _moduleCapacitiesBytes; init => _moduleCapacitiesBytes = value; }

    [SerializedName("configured_speed_mtps", Precision = EntrySource.Ignore)]
    public int? ConfiguredSpeedMtps { get => _configuredSpeedMtps; init => _configuredSpeedMtps = value; }

    /// <summary>
    /// MemoryClockMhz is the only double, so it can hold a fractional clock, while
    /// ConfiguredSpeedMtps is a whole number.
    /// </summary>
    [SerializedName("memory_clock_mhz", Precision = EntrySource.Ignore)]
    public double? MemoryClockMhz { get => _memoryClockMhz; init => _memoryClockMhz = value; }

    [SerializedName("channel_mode", Precision = EntrySource.Ignore)]
    public string ChannelMode { get => _channelMode; init => _channelMode = value; }

    /// <summary>
    /// CasLatency and the four timings after it are nullable ints. A timing that could not be read
    /// stays null instead of becoming zero.
    /// </summary>
    [SerializedName("cas_latency", Precision = EntrySource.Ignore)]
    public int? CasLatency { get => _casLatency; init => _casLatency = value; }

    [SerializedName("trcd", Precision = EntrySource.Ignore)]
    public int? Trcd { get => _trcd; init => _trcd = value; }

    [SerializedName("trp", Precision = EntrySource.Ignore)]
    public int? Trp { get => _trp; init => _trp = value; }

    [SerializedName("tras", Precision = EntrySource.Ignore)]
    public int? Tras { get => _tras; init => _tras = value; }

    [SerializedName("trc", Precision = EntrySource.Ignore)]
    public int? Trc { get => _trc; init => _trc = value; }

    /// <summary>
    /// CommandRate is stored as a number, while GearMode and XmpExpo below are free text.
    /// </summary>
    [SerializedName("command_rate", Precision = EntrySource.Ignore)]
    public int? CommandRate { get => _commandRate; init => _commandRate = value; }

    [SerializedName("gear_mode", Precision = EntrySource.Ignore)]
    public string GearMode { get => _gearMode; init => _gearMode = value; }

    [SerializedName("xmp_expo", Precision = EntrySource.Ignore)]
    public string XmpExpo { get => _xmpExpo; init => _xmpExpo = value; }

    [SerializedName("manufacturers", Precision = EntrySource.Ignore)]
    public List<string> Manufacturers { get => _manufacturers; init => _manufacturers = value; }

    [SerializedName("models", Precision = EntrySource.Ignore)]
    public List<string> Models { get => _models; init => _models = value; }

    [SerializedName("ranks", Precision = EntrySource.Ignore)]
    public List<int> Ranks { get => _ranks; init => _ranks = value; }
}
