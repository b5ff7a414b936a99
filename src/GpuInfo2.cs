/// <summary>
/// Describes a GPU by vendor, display name, PCI ids, video memory and driver. Each property is
/// mapped through SerializedName to a snake_case key.
/// </summary>
internal sealed class GpuInfo2
{
    [SerializedName("vendor")]
    public string Vendor { get; set; }

    [SerializedName("display_name")]
    public string DisplayName { get; set; }

    /// <summary>
    /// The PCI ids and VRAM are nullable, so a missing value stays null.
    /// </summary>
    [SerializedName("pci_vendor_id")]
    public int? PciVendorId { get; set; }

    [SerializedName("pci_device_id")]
    public int? PciDeviceId { get; set; }

    [SerializedName("pci_subsystem_id")]
    public int? PciSubsystemId { get; set; }

    [SerializedName("vram_bytes")]
    public long? VramBytes { get; set; }

    [SerializedName("driver")]
    public string Driver { get; set; }

    [SerializedName("canonical_key")]
    public ValueResolution CanonicalKey { get; set; }
}
