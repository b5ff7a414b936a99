/// <summary>
/// Top-level report body: protocol version, report reference, SystemProfile, OptimizationInfo2
/// metrics and PlatformInfo OS under snake_case keys. Unlike the profile's init-only sections,
/// these setters are public.
/// </summary>
internal sealed class ReportEnvelope
{
    [SerializedName("protocol_version")]
    public string ProtocolVersion { get; set; }

    [SerializedName("report_reference")]
    public string ReportReference { get; set; }

    [SerializedName("system_profile")]
    public SystemProfile SystemProfile { get; set; }

    [SerializedName("metrics")]
    public OptimizationInfo2 Metrics { get; set; }

    [SerializedName("os")]
    public PlatformInfo OperatingSystem { get; set; }
}
