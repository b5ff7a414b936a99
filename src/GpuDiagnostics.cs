/// <summary>
/// Typed diagnostic result of the D3D12 probe.
/// </summary>
internal sealed class GpuDiagnostics : ModelVersionBase
{
    [SerializedName("os")]
    public string OperatingSystem { get; set; }

    /// <summary>
    /// Defaults to -1, below any zero-based index, so an unset adapter can be told apart from
    /// adapter 0.
    /// </summary>
    [SerializedName("adapter_index")]
    public int AdapterIndex { get; set; } = -1;

    [SerializedName("adapter_name")]
    public string AdapterName { get; set; }

    [SerializedName("d3d12")]
    public bool UsesD3D12 { get; set; }

    [SerializedName("hardware_adapter")]
    public bool IsHardwareAdapter { get; set; }

    [SerializedName("attached_output")]
    public bool HasAttachedOutput { get; set; }

    /// <summary>
    /// These three flags are nullable, so an unreported value stays null instead of reading as
    /// false.
    /// </summary>
    [SerializedName("display_available")]
    public bool? DisplayAvailable { get; set; }

    [SerializedName("debugger_attached")]
    public bool? DebuggerAttached { get; set; }

    [SerializedName("remote_session")]
    public bool? RemoteSession { get; set; }

    /// <summary>
    /// Has no initializer, so it is null until assigned rather than an empty array.
    /// </summary>
    [SerializedName("failure_codes")]
    public string[] FailureCodes { get; set; }

    [SerializedName("timestamp_queries")]
    public bool TimestampQueriesSupported { get; set; }

    [SerializedName("gpu_validation_infrastructure")]
    public bool GpuValidationAvailable { get; set; }

    [SerializedName("present_data_embedded")]
    public bool PresentDataEmbedded { get; set; }

    /// <summary>
    /// Whether an official run can start is a plain bool; the accompanying explanation, if any,
    /// goes in Reason.
    /// </summary>
    [SerializedName("can_start_official")]
    public bool CanStartOfficially { get; set; }

    [SerializedName("reason")]
    public string Reason { get; set; }
}
