/// <summary>
/// Carries a diagnostics record, with keys set by SerializedName, that flags the conditions of a
/// run: invalid, diagnostic run, debugger, remote session, on battery, battery saver, hypervisor
/// and display diagnostic complete. It also holds a classification version and a status as strings,
/// a nested ThresholdProfile, and a 64-bit ETW critical losses count. Flags that are never set read
/// false, and the profile reads null.
/// </summary>
internal sealed class SystemDiagnosticsInfo
{
    [SerializedName("classification_version")]
    public string ClassificationVersion
    {
        get;
        set;
    }
    [SerializedName("status")]
    public string Status
    {
        get;
        set;
    }
    [SerializedName("invalid")]
    public bool IsInvalid
    {
        get;
        set;
    }
    [SerializedName("diagnostic_run")]
    public bool IsDiagnosticRun
    {
        get;
        set;
    }
    [SerializedName("debugger")]
    public bool Debugger
    {
        get;
        set;
    }
    [SerializedName("remote_session")]
    public bool IsRemoteSession
    {
        get;
        set;
    }
    [SerializedName("on_battery")]
    public bool OnBattery
    {
        get;
        set;
    }
    [SerializedName("battery_saver")]
    public bool BatterySaver
    {
        get;
        set;
    }
    [SerializedName("hypervisor")]
    public bool Hypervisor
    {
        get;
        set;
    }
    [SerializedName("display_diagnostic_complete")]
    public bool DisplayDiagnosticComplete
    {
        get;
        set;
    }
    [SerializedName("threshold_profile")]
    public ThresholdProfile ThresholdProfile
    {
        get;
        set;
    }
    [SerializedName("etw_critical_losses")]
    public long EtwCriticalLosses
    {
        get;
        set;
    }
}
