/// <summary>
/// Carries operating-system facts as init-only properties. Each is tagged with a serialized name
/// and the System entry source. The facts are product, edition, version, build and update build
/// revision, the vbs and hvci flags and whether each is running, the hypervisor, game mode and hags
/// flags, and the power plan. The numbers and flags are nullable, so a fact that was never set
/// stays null rather than reading as zero or false.
/// </summary>
internal sealed class SystemInfo
{
    [SerializedName("product", Precision = EntrySource.System)]
    public string Product { get; init; }

    [SerializedName("edition", Precision = EntrySource.System)]
    public string Edition { get; init; }

    [SerializedName("version", Precision = EntrySource.System)]
    public string Version { get; init; }

    [SerializedName("build", Precision = EntrySource.System)]
    public int? Build { get; init; }

    [SerializedName("ubr", Precision = EntrySource.System)]
    public int? UpdateBuildRevision { get; init; }

    [SerializedName("vbs", Precision = EntrySource.System)]
    public bool? Vbs { get; init; }

    [SerializedName("hvci", Precision = EntrySource.System)]
    public bool? Hvci { get; init; }

    [SerializedName("vbs_running", Precision = EntrySource.System)]
    public bool? VbsRunning { get; init; }

    [SerializedName("hvci_running", Precision = EntrySource.System)]
    public bool? HvciRunning { get; init; }

    [SerializedName("hypervisor", Precision = EntrySource.System)]
    public bool? Hypervisor { get; init; }

    [SerializedName("game_mode", Precision = EntrySource.System)]
    public bool? GameMode { get; init; }

    [SerializedName("hags", Precision = EntrySource.System)]
    public bool? Hags { get; init; }

    [SerializedName("power_plan", Precision = EntrySource.System)]
    public string PowerPlan { get; init; }
}
