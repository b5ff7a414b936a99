internal sealed class HostInfo
{
    private CompatibilityReport runtimeEnvironment;
    private string operatingSystem;
    private string cpu;
    private int? logicalProcessors;
    private int? physicalCores;
    [SerializedName("runtime_environment")]
    public CompatibilityReport RuntimeEnvironment
    {
        get; set;
    }
    /// <summary>
    /// Gets or sets the os.  
    /// </summary>
    [SerializedName("os")]
    public string OperatingSystem
    {
        get; set;
    }
    /// <summary>
    /// Gets or sets the cpu.  
    /// </summary>
    [SerializedName("cpu")]
    public string Cpu
    {
        get; set;
    }
    /// <summary>
    /// Gets or sets the logical_processors.  
    /// </summary>
    [SerializedName("logical_processors")]
    public int? LogicalProcessors
    {
        get; set;
    }
    /// <summary>
    /// Gets or sets the physical_cores.  
    /// </summary>
    [SerializedName("physical_cores")]
    public int? PhysicalCores
    {
        get; set;
    }
}
