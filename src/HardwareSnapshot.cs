internal sealed class HardwareSnapshot
{
    private CompatibilityReport runtimeEnvironment;
    private readonly string operatingSystem;
    private readonly string cpuModel;
    private readonly int? logicalProcessors;
    private readonly int? physicalCores;
    private readonly string gpuAdapterName;
    private readonly int? gpuVendorId;
    private readonly int? gpuDeviceId;
    private readonly long? vramBytes;
    private readonly string driverVersion;
    private readonly long? ramBytes;
    private readonly string outputName;
    [SerializedName("runtime_environment", Precision = EntrySource.Ignore)]
    public CompatibilityReport RuntimeEnvironment
    {
        get; set;
    }
    /// <summary>
    /// Operating system.
    /// </summary>
    public string OperatingSystem
    {
        get;
        init;
    }
    /// <summary>
    /// CPU model name.
    /// </summary>
    public string CpuModel
    {
        get;
        init;
    }
    /// <summary>
    /// Logical processor count.
    /// </summary>
    public int? LogicalProcessors
    {
        get;
        init;
    }
    /// <summary>
    /// Physical core count.
    /// </summary>
    public int? PhysicalCores
    {
        get;
        init;
    }
    /// <summary>
    /// GPU adapter name.
    /// </summary>
    public string GpuAdapterName
    {
        get;
        init;
    }
    /// <summary>
    /// GPU vendor id.
    /// </summary>
    public int? GpuVendorId
    {
        get;
        init;
    }
    /// <summary>
    /// GPU device id.
    /// </summary>
    public int? GpuDeviceId
    {
        get;
        init;
    }
    /// <summary>
    /// GPU memory in bytes.
    /// </summary>
    public long? VramBytes
    {
        get;
        init;
    }
    /// <summary>
    /// GPU driver version.
    /// </summary>
    public string DriverVersion
    {
        get;
        init;
    }
    /// <summary>
    /// RAM in bytes.
    /// </summary>
    public long? RamBytes
    {
        get;
        init;
    }
    public string OutputName
    {
        get;
        init;
    }
}
