/*
 * Drives per-core Curve Optimizer margins on a Ryzen SMU for a tuning page. Every SMU call passes
 * through one batch delegate, and reads and writes use the same command, a write carrying the
 * margin as a second argument. Construction fills one row per core from a read; Apply writes a
 * list of margins, reads each back and records the outcome in the page's text properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using LibreHardwareMonitor.PawnIo;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;
using System.Threading;

internal sealed class AmdPboTuningRunner
{
    /// <summary>
    /// Static, so this single-slot gate is shared by every runner instance.
    /// </summary>
    private static readonly SemaphoreSlim BridgeGate = new(1, 1);

    private readonly ActionRunner actionRunner;
    private readonly Func<string> getPlatformName;
    private readonly Func<IReadOnlyList<RyzenSmuCommandRequest>, IReadOnlyList<RyzenSmuCommandResult>> executeBatch;
    private readonly Func<ProbeSnapshot, AmdPboControl, bool> applyCurve;
    private readonly Func<ProbeSnapshot, bool> checkSupported;
    private readonly LogSink logSink;
    private readonly ServiceLocatorBundle services;
    private readonly PowerTuningAgent powerTuningAgent;
    private readonly Func<uint> getTargetValue;
    private readonly bool isActive;
    private readonly Action<string> reportStatus;

    /// <summary>
    /// Reads the Curve Optimizer margin of each core from the SMU, within the -30..30 range of the
    /// per-core control.
    /// </summary>
    public AmdPboTuningRunner(RyzenSmu smu, Func<string> platformName)
    {
        // Must be assigned before the loop below, since ReadMargin calls it.
        this.executeBatch = requests => requests.Select(smu.Execute).ToArray();
        this.getPlatformName = platformName;
        this.isActive = true;
        for (int core = 0; core < smu.CoreCount; core++)
        {
            Cores.Add(new CoreTuningViewModel { Minimum = -30, Maximum = 30, Value = ReadMargin(core) });
        }
    }

    /// <summary>
    /// Writes one margin per core to the SMU and reads them back; true when every core holds its value.
    /// </summary>
    public bool Apply(IReadOnlyList<int> margins)
    {
        // The list position is the core index; a negative margin is cast to uint, so in an
        // unchecked context -5 is sent as 4294967291, and the batch results are discarded.
        this.executeBatch(margins.Select((margin, core) => MarginRequest(core, (uint)margin)).ToArray());
        // ReadMargin casts the returned uint back to int, so 4294967291 reads as -5 and compares
        // equal to the requested margin.
        int[] readBack = margins.Select((_, core) => ReadMargin(core)).ToArray();
        // An empty margin list yields an empty read-back and counts as applied.
        bool applied = readBack.SequenceEqual(margins);
        this.TemporaryBadge = applied ? "已临时应用" : "未应用 ✕";
        // For example, margins [-5, 3] read back intact give "Applied and read back: -5, 3".
        this.CoSessionResult = (applied ? "Applied and read back: " : "Read back differs: ") + string.Join(", ", readBack);
        return applied;
    }

    /// <summary>
    /// The read runs synchronously on the calling thread, and the returned task is already
    /// complete.
    /// </summary>
    public Task<string> ReadCoreStatusAsync(int core, CancellationToken cancellationToken) => Task.FromResult("Core " + core + ": " + ReadMargin(core));

    private int ReadMargin(int core) => (int)this.executeBatch(new[] { MarginRequest(core, null) })[0].Arguments[1];

    private static RyzenSmuCommandRequest MarginRequest(int core, uint? margin) => new RyzenSmuCommandRequest
    {
        Command = (uint)AmdPboControl.CurveOptimizerPerCore,
        Arguments = margin.HasValue ? new[] { (uint)core, margin.Value } : new[] { (uint)core },
    };

    /// <summary>
    /// Rows and cores the worker reads from the SMU; the texts and flags below are what the worker
    /// last reported for the page.
    /// </summary>
    public ObservableCollection<PboSettingRow> Controls { get; } = new();
    public ObservableCollection<CoreTuningViewModel> Cores { get; } = new();
    public CleanupPlan CustomAutoSettings { get; set; }
    public string SelectedAutoConfigurationError { get; set; }
    /// <summary>
    /// Null when no platform-name delegate was passed to the constructor.
    /// </summary>
    public string HeaderSummary => this.getPlatformName?.Invoke();
    public string RuntimeSupport => this.isActive ? "Worker 运行中" : "Worker 未运行";
    public string TemporaryBadge { get; set; }
    public string CoSessionResult { get; set; }
    public string CoPreparationText { get; set; }
    public string EstimatedDuration { get; set; }
    public string StartupStatus { get; set; }
    public string StartupEligibilityText { get; set; }
    public string ProfileStatus { get; set; }
    public bool CanPersistAutomaticResult { get; set; }
    public bool CanPersistTuningSettings { get; set; }
    public bool CanRestoreTuningSettings { get; set; }
    public string PersistenceStartupAction { get; set; }
    public string PersistenceStartupStatus { get; set; }
}
