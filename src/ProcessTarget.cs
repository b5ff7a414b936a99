/// <summary>
/// Per-executable tuning rule that holds whether it is enabled, whether to clear the RAM cache, the
/// power plans to switch to on start and on exit (by GUID), an affinity preset, and a delay before
/// that affinity is applied.
/// </summary>
public sealed class ProcessTarget : TextCache
{
    private string name;
    private string path;
    private ProcessKind kind;
    private string description;

    /// <summary>
    /// The program's name where it was found: the process name or the game's title.
    /// </summary>
    public string Name { get => name; set => name = value; }

    public string Path { get => path; set => path = value; }

    public ProcessKind Kind { get => kind; set => kind = value; }

    /// <summary>
    /// Where the program was found (running, a game library, entered by hand).
    /// </summary>
    public string Description { get => description; set => description = value; }

    public string GameName { get; set; }

    public string ExeName { get; set; }

    public bool Enabled { get; set; }

    public bool ClearRamCache { get; set; }

    public string PowerPlanOnStart { get; set; }

    public string PowerPlanOnExit { get; set; }

    public string AffinityPreset { get; set; }

    /// <summary>
    /// Measured in seconds, as the name states.
    /// </summary>
    public int AffinityDelaySeconds { get; set; }

    /// <summary>
    /// The logical processors the affinity keeps, by index.
    /// </summary>
    public System.Collections.Generic.List<int> SelectedCores { get; set; }

    /// <summary>
    /// The priorities are kept as the RegistryValue of their priority table row; null leaves one as it is.
    /// </summary>
    public string CpuPriority { get; set; }

    public string IoPriority { get; set; }

    public string PagePriority { get; set; }

    public bool DisableFullscreenOptimizations { get; set; }

    public bool HighDpiAware { get; set; }

    public System.Collections.Generic.List<ActionDisplay> StartActions { get; set; } = new System.Collections.Generic.List<ActionDisplay>();

    public System.Collections.Generic.List<ActionDisplay> ExitActions { get; set; } = new System.Collections.Generic.List<ActionDisplay>();
}
