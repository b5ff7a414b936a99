/// <summary>
/// Per-executable tuning rule that holds whether it is enabled, whether to clear the RAM cache, the
/// power plans to switch to on start and on exit, an affinity preset, and a delay before that
/// affinity is applied.
/// </summary>
public sealed class ProcessTarget : TextCache
{
    private readonly string name;
    private readonly string path;
    private readonly ProcessKind kind;
    private readonly string description;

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
}
