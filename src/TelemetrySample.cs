/*
 * Holds one snapshot of system load, temperatures, clocks, power draw and frame presentation
 * details, each exposed under a snake_case serialized name. Every value is nullable, and every
 * field is readonly and written only through an init accessor, so a sample cannot change once its
 * object initializer finishes.
 */
#nullable enable

using System.Windows;

internal sealed class TelemetrySample
{
    /// <summary>
    /// Nullable backing fields let a sample leave any reading unset, so a missing value stays null
    /// rather than becoming zero.
    /// </summary>
    private readonly double? backgroundCpuPercent;
    private readonly long? backgroundRamBytes;
    private readonly int? processCount;
    private readonly double? cpuTemperatureC;
    private readonly double? gpuTemperatureC;
    private readonly double? cpuEffectiveClockMhz;
    private readonly double? gpuClockMhz;
    private readonly double? cpuPackagePowerWatts;
    private readonly double? gpuBoardPowerWatts;
    private readonly string? presentMode;
    private readonly string? presentationPath;

    /// <summary>
    /// The serialized names repeat the units carried by the property names, such as percent, bytes,
    /// Celsius, megahertz and watts.
    /// </summary>
    [SerializedName("background_cpu_percent", Precision = EntrySource.Include)]
    public double? BackgroundCpuPercent
    {
        get => backgroundCpuPercent;
        init => backgroundCpuPercent = value;
    }

    /// <summary>
    /// Stored as a long because memory byte counts outgrow an int: 8 GB is 8,589,934,592 bytes, far
    /// above the int limit of 2,147,483,647.
    /// </summary>
    [SerializedName("background_ram_bytes", Precision = EntrySource.Include)]
    public long? BackgroundRamBytes
    {
        get => backgroundRamBytes;
        init => backgroundRamBytes = value;
    }

    [SerializedName("process_count", Precision = EntrySource.Include)]
    public int? ProcessCount
    {
        get => processCount;
        init => processCount = value;
    }

    [SerializedName("cpu_temperature_c", Precision = EntrySource.Include)]
    public double? CpuTemperatureC
    {
        get => cpuTemperatureC;
        init => cpuTemperatureC = value;
    }

    [SerializedName("gpu_temperature_c", Precision = EntrySource.Include)]
    public double? GpuTemperatureC
    {
        get => gpuTemperatureC;
        init => gpuTemperatureC = value;
    }

    [SerializedName("cpu_effective_clock_mhz", Precision = EntrySource.Include)]
    public double? CpuEffectiveClockMhz
    {
        get => cpuEffectiveClockMhz;
        init => cpuEffectiveClockMhz = value;
    }

    [SerializedName("gpu_clock_mhz", Precision = EntrySource.Include)]
    public double? GpuClockMhz
    {
        get => gpuClockMhz;
        init => gpuClockMhz = value;
    }

    [SerializedName("cpu_package_power_watts", Precision = EntrySource.Include)]
    public double? CpuPackagePowerWatts
    {
        get => cpuPackagePowerWatts;
        init => cpuPackagePowerWatts = value;
    }

    [SerializedName("gpu_board_power_watts", Precision = EntrySource.Include)]
    public double? GpuBoardPowerWatts
    {
        get => gpuBoardPowerWatts;
        init => gpuBoardPowerWatts = value;
    }

    /// <summary>
    /// The two presentation fields hold free text rather than numbers, so any string or null can be
    /// stored.
    /// </summary>
    [SerializedName("present_mode", Precision = EntrySource.Include)]
    public string? PresentMode
    {
        get => presentMode;
        init => presentMode = value;
    }

    [SerializedName("presentation_path", Precision = EntrySource.Include)]
    public string? PresentationPath
    {
        get => presentationPath;
        init => presentationPath = value;
    }
}
