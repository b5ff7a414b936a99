internal sealed class GpuInfo
{
    private readonly string name;
    private readonly int? vendorId;
    private readonly int? deviceId;
    private readonly long? subsystemId;
    private readonly long? vramBytesInfo;
    private readonly bool? isDiscrete;
    private readonly bool? isPrimary;
    private readonly bool? hybridGraphics;
    private readonly string driverVersion;
    private readonly string driverVersionRaw;
    private readonly string driverProvider;
    private readonly string driverBranch;
    private readonly int? pcieLinkWidth;
    private readonly double? pcieLinkSpeedGtps;
    private readonly bool? resizableBar;
    private readonly bool? hardwareAcceleratedScheduling;
    private readonly string vbios;
    /// <summary>
    /// Gets the name value.  
    /// </summary>
    [SerializedName("name", Precision = EntrySource.Ignore)]
    public string Name { get; init; }
    /// <summary>
    /// Gets the vendor_id value.  
    /// </summary>
    [SerializedName("vendor_id", Precision = EntrySource.Ignore)]
    public int? VendorId { get; init; }
    /// <summary>
    /// Gets the device_id value.  
    /// </summary>
    [SerializedName("device_id", Precision = EntrySource.Ignore)]
    public int? DeviceId { get; init; }
    /// <summary>
    /// Gets the subsystem_id value.  
    /// </summary>
    [SerializedName("subsystem_id", Precision = EntrySource.Ignore)]
    public long? SubsystemId { get; init; }
    /// <summary>
    /// Gets the vram_bytes value.  
    /// </summary>
    [SerializedName("vram_bytes", Precision = EntrySource.Ignore)]
    public long? VramBytesInfo { get; init; }
    /// <summary>
    /// Gets the is_discrete value.  
    /// </summary>
    [SerializedName("is_discrete", Precision = EntrySource.Ignore)]
    public bool? IsDiscrete { get; init; }
    /// <summary>
    /// Gets the is_primary value.  
    /// </summary>
    [SerializedName("is_primary", Precision = EntrySource.Ignore)]
    public bool? IsPrimary { get; init; }
    /// <summary>
    /// Gets the hybrid_graphics value.  
    /// </summary>
    [SerializedName("hybrid_graphics", Precision = EntrySource.Ignore)]
    public bool? HybridGraphics { get; init; }
    /// <summary>
    /// Gets the driver_version value.  
    /// </summary>
    [SerializedName("driver_version", Precision = EntrySource.Ignore)]
    public string DriverVersion { get; init; }
    /// <summary>
    /// Gets the driver_version_raw value.  
    /// </summary>
    [SerializedName("driver_version_raw", Precision = EntrySource.Ignore)]
    public string DriverVersionRaw { get; init; }
    /// <summary>
    /// Gets the driver_provider value.  
    /// </summary>
    [SerializedName("driver_provider", Precision = EntrySource.Ignore)]
    public string DriverProvider { get; init; }
    /// <summary>
    /// Gets the driver_branch value.  
    /// </summary>
    [SerializedName("driver_branch", Precision = EntrySource.Ignore)]
    public string DriverBranch { get; init; }
    /// <summary>
    /// Gets the pcie_link_width value.  
    /// </summary>
    [SerializedName("pcie_link_width", Precision = EntrySource.Ignore)]
    public int? PcieLinkWidth { get; init; }
    /// <summary>
    /// Gets the pcie_link_speed_gtps value.  
    /// </summary>
    [SerializedName("pcie_link_speed_gtps", Precision = EntrySource.Ignore)]
    public double? PcieLinkSpeedGtps { get; init; }
    /// <summary>
    /// Gets the resizable_bar value.  
    /// </summary>
    [SerializedName("resizable_bar", Precision = EntrySource.Ignore)]
    public bool? ResizableBar { get; init; }
    /// <summary>
    /// Gets the hags value.  
    /// </summary>
    [SerializedName("hags", Precision = EntrySource.Ignore)]
    public bool? HardwareAcceleratedScheduling { get; init; }
    /// <summary>
    /// Gets the vbios value.  
    /// </summary>
    [SerializedName("vbios", Precision = EntrySource.Ignore)]
    public string Vbios { get; init; }
}
