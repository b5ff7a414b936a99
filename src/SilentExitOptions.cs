/// <summary>
/// Bindable group of six options with direct setters. ReportingMode and TimeoutSeconds are
/// nullable, so an unset value stays distinct from zero. IsEnabled is a plain flag, and
/// MonitorProcess, Debugger and DumpFolder are strings stored exactly as given.
/// </summary>
public sealed class SilentExitOptions : NotifyingModel
{
    private bool isEnabled;
    private int? reportingMode;
    private string monitorProcess;
    private string debugger;
    private int? timeoutSeconds;
    private string dumpFolder;

    public bool IsEnabled
    {
        get => isEnabled;
        set => isEnabled = value;
    }

    public int? ReportingMode
    {
        get => reportingMode;
        set => reportingMode = value;
    }

    public string MonitorProcess
    {
        get => monitorProcess;
        set => monitorProcess = value;
    }

    public string Debugger
    {
        get => debugger;
        set => debugger = value;
    }

    public int? TimeoutSeconds
    {
        get => timeoutSeconds;
        set => timeoutSeconds = value;
    }

    public string DumpFolder
    {
        get => dumpFolder;
        set => dumpFolder = value;
    }
}
