/// <summary>
/// Immutable CPU description whose init-only properties each carry a snake_case key and the
/// Measured precision tag in a SerializedName attribute.
/// </summary>
internal sealed class CpuInfo
{
    [SerializedName("name", Precision = EntrySource.Measured)]
    public string Name { get; init; }

    [SerializedName("vendor", Precision = EntrySource.Measured)]
    public string Vendor { get; init; }

    /// <summary>
    /// Family, model and stepping are nullable ints, so a missing value stays null rather than
    /// reading as zero.
    /// </summary>
    [SerializedName("family", Precision = EntrySource.Measured)]
    public int? Family { get; init; }

    [SerializedName("model", Precision = EntrySource.Measured)]
    public int? Model { get; init; }

    [SerializedName("stepping", Precision = EntrySource.Measured)]
    public int? Stepping { get; init; }

    /// <summary>
    /// Each core and processor count is a separate nullable value, so any of them may be null while
    /// the others are set.
    /// </summary>
    [SerializedName("physical_cores", Precision = EntrySource.Measured)]
    public int? PhysicalCores { get; init; }

    [SerializedName("logical_processors", Precision = EntrySource.Measured)]
    public int? LogicalProcessors { get; init; }

    [SerializedName("performance_cores", Precision = EntrySource.Measured)]
    public int? PerformanceCores { get; init; }

    [SerializedName("efficiency_cores", Precision = EntrySource.Measured)]
    public int? EfficiencyCores { get; init; }

    [SerializedName("smt_enabled", Precision = EntrySource.Measured)]
    public bool? SmtEnabled { get; init; }

    [SerializedName("nominal_clock_mhz", Precision = EntrySource.Measured)]
    public int? NominalClockMhz { get; init; }

    [SerializedName("max_clock_mhz", Precision = EntrySource.Measured)]
    public int? MaxClockMhz { get; init; }

    /// <summary>
    /// Effective clock is a double, unlike the whole-number nominal and max clocks, so fractional
    /// megahertz are kept.
    /// </summary>
    [SerializedName("effective_clock_mhz", Precision = EntrySource.Measured)]
    public double? EffectiveClockMhz { get; init; }

    /// <summary>
    /// Microcode is held as a string rather than a number.
    /// </summary>
    [SerializedName("microcode", Precision = EntrySource.Measured)]
    public string Microcode { get; init; }

    [SerializedName("hypervisor", Precision = EntrySource.Measured)]
    public bool? Hypervisor { get; init; }
}
