using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LibreHardwareMonitor.PawnIo;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;
using System.Threading;

internal sealed class AmdPboTuningRunner
{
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
    /// Rows and cores the worker reads from the SMU; the texts and flags below are what the worker
    /// last reported for the page.
    /// </summary>
    public ObservableCollection<PboSettingRow> Controls { get; } = new();
    public ObservableCollection<CoreTuningViewModel> Cores { get; } = new();
    public CleanupPlan CustomAutoSettings { get; set; }
    public string SelectedAutoConfigurationError { get; set; }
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
