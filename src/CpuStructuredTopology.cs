/// <summary>
/// Describes CPU identity and per-channel memory timings in serialized form, with each property
/// mapped to a snake_case field name. CpuIdentity holds vendor, names, family, model and stepping
/// numbers, core and logical processor counts, and a canonical key. MemoryChannelTimings holds one
/// controller channel's timings, command rate, gear-down mode and memory clock.
/// </summary>
internal sealed class CpuIdentity
{
private string vendor;
private string displayName;
private string normalizedModel;
/// <summary>
/// Nullable so a field absent from the data stays null instead of reading as zero.
/// </summary>
private int? family;
private int? model;
private int? stepping;
private int? physicalCores;
private int? logicalProcessors;
private string architecture;
private ValueResolution canonicalKey;
[SerializedName("vendor")]
public string Vendor { get; set; }
[SerializedName("display_name")]
public string DisplayName { get; set; }
[SerializedName("normalized_model")]
public string NormalizedModel { get; set; }
[SerializedName("family")]
public int? Family { get; set; }
[SerializedName("model")]
public int? Model { get; set; }
[SerializedName("stepping")]
public int? Stepping { get; set; }
[SerializedName("physical_cores")]
public int? PhysicalCores { get; set; }
[SerializedName("logical_processors")]
public int? LogicalProcessors { get; set; }
[SerializedName("architecture")]
public string Architecture { get; set; }
[SerializedName("canonical_key")]
public ValueResolution CanonicalKey { get; set; }
}
/// <summary>
/// Controller and channel are fixed at initialization, while every other field is settable,
/// optional and nullable, so a record can carry just Error and leave its timings null.
/// </summary>
[HardwareTarget(HardwareKind.Memory)]
internal sealed class MemoryChannelTimings
{
private readonly int controller;
private readonly int channel;
private string error;
/// <summary>
/// Timing fields are nullable ints, so values that were never filled stay null rather than zero.
/// </summary>
private int? cl;
private int? trcdRd;
private int? trcdWr;
private int? trp;
private int? tras;
private int? trc;
private int? trfc;
private int? commandRate;
private bool? gearDown;
private double? memoryClockMhz;
private double? memoryClockRatio;
/// <summary>
/// Controller and channel have no Precision setting, unlike every field below, which is marked
/// EntrySource.Optional.
/// </summary>
[SerializedName("controller")]
public int Controller { get; init; }
[SerializedName("channel")]
public int Channel { get; init; }
[SerializedName("error", Precision = EntrySource.Optional)]
public string Error { get; set; }
[SerializedName("cl", Precision = EntrySource.Optional)]
public int? Cl { get; set; }
[SerializedName("trcd_rd", Precision = EntrySource.Optional)]
public int? TrcdRd { get; set; }
[SerializedName("trcd_wr", Precision = EntrySource.Optional)]
public int? TrcdWr { get; set; }
[SerializedName("trp", Precision = EntrySource.Optional)]
public int? Trp { get; set; }
[SerializedName("tras", Precision = EntrySource.Optional)]
public int? Tras { get; set; }
[SerializedName("trc", Precision = EntrySource.Optional)]
public int? Trc { get; set; }
[SerializedName("trfc", Precision = EntrySource.Optional)]
public int? Trfc { get; set; }
[SerializedName("command_rate", Precision = EntrySource.Optional)]
public int? CommandRate { get; set; }
[SerializedName("gear_down", Precision = EntrySource.Optional)]
public bool? GearDown { get; set; }
[SerializedName("memory_clock_mhz", Precision = EntrySource.Optional)]
public double? MemoryClockMhz { get; set; }
[SerializedName("memory_clock_ratio", Precision = EntrySource.Optional)]
public double? MemoryClockRatio { get; set; }
}
