/// <summary>
/// Holds diagnostics settings: an enable flag, an optional reporting mode and timeout, and strings
/// naming a process to monitor, a debugger and a dump folder. The setters only store the values
/// they are given.
/// </summary>
public sealed class DiagnosticsSettings : ObservableModel
{
    private bool _isEnabled;
    /// <summary>
    /// Null means no reporting mode is chosen; any other int is stored as given.
    /// </summary>
    private int? _reportingMode;
    private string _monitorProcess;
    private string _debugger;
    /// <summary>
    /// Null means no timeout is set; zero or negative values are kept unchanged.
    /// </summary>
    private int? _timeoutSeconds;
    private string _dumpFolder;

    public bool IsEnabled
    {
        get => _isEnabled;
        set => _isEnabled = value;
    }

    public int? ReportingMode
    {
        get => _reportingMode;
        set => _reportingMode = value;
    }

    public string MonitorProcess
    {
        get => _monitorProcess;
        set => _monitorProcess = value;
    }

    public string Debugger
    {
        get => _debugger;
        set => _debugger = value;
    }

    public int? TimeoutSeconds
    {
        get => _timeoutSeconds;
        set => _timeoutSeconds = value;
    }

    public string DumpFolder
    {
        get => _dumpFolder;
        set => _dumpFolder = value;
    }
}
