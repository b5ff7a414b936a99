internal sealed partial class CompatibilityReport
{
    /// <summary>
    /// The snake_case serialized names form the report's schema, and schema_version is a plain int.
    /// </summary>
    [SerializedName("schema_version")]
    public int SchemaVersion { get; set; }

    /// <summary>
    /// The compatibility layer and virtualization each have a paired confidence string.
    /// </summary>
    [SerializedName("compatibility_layer")]
    public string CompatibilityLayer { get; set; }

    [SerializedName("compatibility_confidence")]
    public string CompatibilityConfidence { get; set; }

    [SerializedName("virtualization")]
    public string Virtualization { get; set; }

    [SerializedName("virtualization_confidence")]
    public string VirtualizationConfidence { get; set; }

    /// <summary>
    /// Only host_os and runtime_version carry AllowNull, unlike the other strings.
    /// </summary>
    [SerializedName("host_os", Precision = EntrySource.AllowNull)]
    public string HostOs { get; set; }

    [SerializedName("runtime_version", Precision = EntrySource.AllowNull)]
    public string RuntimeVersion { get; set; }
}
