/*
 * Drives the bindable state of an automatic CPU tuning panel: per-core Curve Optimizer offsets,
 * auto-tuning modes and start strategies, BIOS and startup persistence status, and diagnostic
 * reads. Almost every property has two paths. When a runner is supplied, IsCurrentCoKnown is true
 * and most values come straight from the runner. Otherwise they are worked out from local fields,
 * chiefly a string-valued CO session state and the baseline flags. Per-core edits go through
 * OnCoreChanged, which takes a snapshot of the offset vector and hands it to the runner when one
 * exists. Setters end with Refresh, whose blanket change notification makes the many computed
 * properties re-evaluate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed partial class AutoTuningViewModel : ObservableModel
{
    private readonly PlatformHelpers _platformHelpers;
    private readonly AmdPboTuningRunner _runner;
    /// <summary>
    /// Most of the fields below are read by the computed properties, which have no backing storage,
    /// so Refresh must run after any of them changes or bound views stay stale.
    /// </summary>
    private DeviceHandle _device;
    private TuningSessionState _session;
    private readonly IHardwareProbe _hardwareProbe;
    private CalibrationProfile _calibration;
    private ValidationContext _validationContext;
    private ParameterSet _validatedParameters;
    private string _biosMessage;
    private string _coSessionMessage;
    private string _parameterSummary;
    /// <summary>
    /// Compared with ControlPairs.Unknown and queried for backend availability in
    /// CoAvailabilityText; the constructor never assigns it, so it keeps its default value.
    /// </summary>
    private readonly ControlPairs _coAvailability;
    private readonly bool _canUseProfileFiles;
    private readonly Func<StrategySearch> _strategySearchFactory;
    private readonly Func<StabilityTuningSession> _stabilitySessionFactory;
    private readonly Func<string> _runtimeSupportText;
    private readonly Func<int, CancellationToken, Task<string>> _coreStatusReader;
    private readonly Func<string> _startupStatusText;
    private Func<IReadOnlyList<CoreTopologyInfo>, CancellationToken, Task<CollectionGroup>> _topologyCollector;
    private Func<ComparisonContext, CancellationToken, Task<ControlResult>> _comparisonRunner;
    private Func<AppliedVector> _appliedVectorProvider;
    private IResolver _biosWriter;
    private readonly BuildInfo _buildInfo;
    private ProbeSnapshot _probeSnapshot;
    private SectionedList _sections;
    private SensorIndex _sensorIndex;
    private Task _probeTask;
    private IReadOnlyList<AmdPboSettings> _pboSettings;
    private ScanOptions _scanOptions;
    private CpuTuningProfile _currentProfile;
    private CpuTuningProfile _loadedProfile;
    private readonly string _profileDirectory;
    private bool _isProbing;
    private bool _isReadingBaseline;
    private bool _canPrepareBiosPreview;
    private IReadOnlyDictionary<string, int> _baselineValues;
    private IReadOnlyDictionary<string, int> _rejectedBaselineValues;
    private string _baselineStatus;
    private string _autoStatus;
    private string _qualificationStatus;
    private string _persistedSummary;
    private string _startupStatus;
    private bool _isPaused;
    private bool _isStartupRegistered;
    private StabilityTuningSession _stabilitySession;
    private TransitionResult _lastTransition;
    private ProfileState _profileState;
    /// <summary>
    /// Only consulted for CanReadState in BiosReadbackStatus when no advanced readback applies; the
    /// constructor creates a default instance.
    /// </summary>
    private ReadbackPath _readbackPath;
    /// <summary>
    /// Holds one of the string states matched in the CO properties, such as "preparing",
    /// "active_path", "recovery_required" or "closed"; null is treated like "none" by HasCoSession.
    /// </summary>
    private CancellationTokenSource _refreshCancellation;
    private AdvancedReadback _advancedReadback;
    private bool _isBaselineReady;
    private Task _diagnosticTask;
    private bool _isPreviewOnly;
    private bool _isDiagnosticReady;
    private TuningPhase _phase;
    private int _autoStartStrategy;
    private int _autoMode;
    private string _autoConfigurationError;
    private string _headerSummary;
    private CleanupPlan _customAutoSettings;
    private CurveOptimizerPlan _curveOptimizerPlan;
    private Action<string> _statusCallback;
    /// <summary>
    /// Offset editing mode: 1 means per-core editing with a qualification core, 2 pushes one
    /// all-core value onto the selected cores, 0 is the lowest value the setter allows.
    /// </summary>
    private int _coMode;
    private int? _allCoreValue;
    private string _coSessionId;
    private string _coSessionDetail;
    private string _coActivePath;
    /// <summary>
    /// Holds the CO session state string that the CO properties compare against.
    /// </summary>
    private string _coSessionState;
    private string _coSessionError;
    /// <summary>
    /// Diagnostic progress string: StartCoDiagnosticRead sets "poll" and ReadCoDiagnosticAsync sets
    /// "ready"; CanRunCoDiagnostic also accepts "initialize" when there is no runner.
    /// </summary>
    private string _diagnosticState;
    private readonly Func<ProbeSnapshot, SectionedList, IReadOnlyDictionary<string, int>, CancellationToken, Task<CollectionGroup>> _simulationRunner;
    private readonly ObservableCollection<PboSettingRow> _controls;
    private readonly ObservableCollection<CoreTuningViewModel> _cores;
    private readonly ObservableCollection<string> _developerCapabilities;
    private CoreTuningViewModel _qualificationCore;
    private int _qualificationMargin;
    private string _firstWriteResult;
    private bool _isRefreshing;
    private bool _isAutoRunning;
    private string _autoStage;
    private readonly object _autoLock;
    private Task<bool> _autoTask;
    private CancellationTokenSource _autoCancellation;
    private CancellationToken _autoToken;
    private Func<CancellationToken, Task<SmokeTestState>> _smokeTest;
    private Func<CancellationToken, Task<ScanResult3>> _scan;
    private Func<CancellationToken, Task> _preparation;
    private Func<Task<bool>> _confirmation;
    private Action _autoCompleted;
    private string _autoResultText;
    private DateTime _autoStartedAt;
    private Func<DateTime> _clock;
    internal static readonly TimeSpan refreshInterval;
    private string _autoProgressText;
    private bool _hasSimulationResult;
    /// <summary>
    /// Magnitude of the allowed negative offset; the UI text covers 5 to 30, and the default set in
    /// the constructor is 15.
    /// </summary>
    private int _coRange;
    private string _profileStatus;
    private bool _isAutoSessionActive;
    private DeviceHandle _startupDevice;
    private string _simulationResult;
    private string _recoveryStatus;
    private Func<bool> _canApplyAtStartup;
    private Func<ScanResult3> _startupScan;
    private Func<bool> _canToggleStartupApply;
    private string _profileQualifiedDesiredSummary;
    private readonly Stopwatch _autoStopwatch;
    private DispatcherTimer _elapsedTimer;
    private TimeSpan _autoElapsed;
    private bool _isApplyingCo;
    /// <summary>
    /// Set only when the runner accepted the last snapshot; while it is false, a non-zero core
    /// value counts as a pending preview edit.
    /// </summary>
    private bool _coEditsApplied;
    private bool _isPersisting;
    private bool _canResume;
    private bool _canApplyLoadedProfile;
    private string _persistenceStatus;
    private readonly ObservableCollection<PathLabel> _savedSettings;
    /// <summary>
    /// Snapshot of every core's Value in collection order, taken after each edit;
    /// CanApplyLoadedCoVector needs it to be non-empty.
    /// </summary>
    private IReadOnlyList<int> _preparedCoBaseline;

    public AutoTuningViewModel(AmdPboTuningRunner runner, IHardwareProbe hardwareProbe, IResolver biosWriter)
    {
        this._runner = runner;
        this._hardwareProbe = hardwareProbe;
        this._biosWriter = biosWriter;
        this._controls = new ObservableCollection<PboSettingRow>();
        this._cores = new ObservableCollection<CoreTuningViewModel>();
        this._developerCapabilities = new ObservableCollection<string>();
        this._savedSettings = new ObservableCollection<PathLabel>();
        this._autoLock = new object();
        this._autoStopwatch = new Stopwatch();
        this._readbackPath = new ReadbackPath();
        this._coRange = 15;
        // The persisted strategy is clamped into 0..2 so that a stored value outside that range
        // cannot reach the strategy switch; for example, a stored 7 becomes 2.
        this._autoStartStrategy = Math.Max(0, Math.Min(2, AutoStartStrategyStore.LoadSelectedAutoStartStrategy()));
        // Per-core status reads only exist when a runner is present; StartCoDiagnosticRead does
        // nothing while this is null.
        this._coreStatusReader = runner != null ? runner.ReadCoreStatusAsync : null;
        // Cores resolves to the runner's collection when there is one, so the runner's existing
        // cores get subscribed; without a runner the local collection is still empty at this
        // point.
        foreach (CoreTuningViewModel core in this.Cores)
        {
            core.PropertyChanged += OnCoreChanged;
        }
        // Cores added later are also subscribed, so that their Value edits reach OnCoreChanged;
        // the handler only looks at NewItems.
        this.Cores.CollectionChanged += (_, e) =>
        {
            foreach (CoreTuningViewModel core in e.NewItems ?? Array.Empty<CoreTuningViewModel>())
            {
                core.PropertyChanged += OnCoreChanged;
            }
        };
        // Both gates are stored as lambdas and evaluated each time their properties are read, so
        // they reflect current state rather than state at construction.
        this._canApplyAtStartup = () => this._canApplyLoadedProfile && !this.HasPendingCoEdits;
        this._canToggleStartupApply = () => this.IsStartupRegistered || this.CanApplyAtStartup;
    }

    /// <summary>
    /// The runner's presence is the switch between the runner-backed and local branches used
    /// throughout the class.
    /// </summary>
    public bool IsCurrentCoKnown => this._runner != null;

    public string CurrentCoStateText => this.IsCurrentCoKnown ? "Worker 已读取" : "系统未翻译的错误文本";

    /// <summary>
    /// Saving needs a runner plus either validated parameters or a session that reports CanSaveCo.
    /// </summary>
    public bool CanSaveAutoCoResult => this.IsCurrentCoKnown && (this._validatedParameters != null || (this._session != null && this._session.CanSaveCo));

    public bool CanUseProfileFiles => this._canUseProfileFiles;

    public int SelectedAutoStartStrategy
    {
        get => this._autoStartStrategy;
        set
        {
            // Clamps to 0..2: for example, 5 becomes 2 and -1 becomes 0. Equal values stop at
            // SetProperty, so they neither refresh nor persist.
            int strategy = Math.Max(0, Math.Min(2, value));

            if (SetProperty(ref this._autoStartStrategy, strategy))
            {
                Refresh();

                // Persisted after Refresh, and only when the clamped value actually changed.
                AutoStartStrategyStore.SaveSelectedAutoStartStrategy(this._autoStartStrategy);
            }
        }
    }

    /// <summary>
    /// Strategies 0 and 1 have their own text; 2, the only other value the setter allows, falls to
    /// the default arm.
    /// </summary>
    public string AutoStartStrategyDescription => this._autoStartStrategy switch
    {
        0 => "完整检测本次调优会使用的项目",

        1 => "使用已验证的抗压测试。通过 6 轮带完整退回的连续波动与 20 分钟负载后，再进入保守起跳",

        _ => "直接使用揭晓选择。若确认测试始终通过 CPU 健康检查与三轨证据，缩短后保持稳定做完 full 停滞窗口的项目，会直接成为默认恢复圆心参与确定性继续"
    };

    /// <summary>
    /// The accelerated start needs: no running auto task, every control writable, profile files
    /// usable, a session present, every core's stress-candidate metadata matching by version
    /// (missing keys are passed as empty strings), and valid session details.
    /// </summary>
    public bool CanUseAcceleratedStart => !this.IsAutoRunning && !this.Controls.Any(x => !x.CanWrite) && this._canUseProfileFiles && this._session != null && this._session.Cores.All(core => EmpiricalStressCandidateResolver.StressCandidateVersionMatches(
        core.Metadata.GetValueOrDefault(StressCandidateMetadataKeys.CpuIdentity, string.Empty),
        core.Metadata.GetValueOrDefault(StressCandidateMetadataKeys.ProfileConstraintFingerprint, string.Empty))) && AmdWindowsValidation.IsValid(this._session.Details);

    /// <summary>
    /// The previous validated start is refused when the validated parameters carry a constraint
    /// fingerprint mismatch.
    /// </summary>
    public bool CanUsePreviousValidatedStart => !this.IsAutoRunning && this._canUseProfileFiles && this._validatedParameters != null && !ConstraintFingerprintCheck.HasConstraintFingerprintMismatch(this._validatedParameters);

    /// <summary>
    /// A runner, when present, overrides the local fallback field; the properties below follow the
    /// same pattern.
    /// </summary>
    public CleanupPlan CustomAutoSettings => this._runner != null ? this._runner.CustomAutoSettings : this._customAutoSettings;

    public bool IsCustomAutoMode => this.SelectedAutoMode == 3;

    /// <summary>
    /// Mode 0, the lowest value the setter allows, falls to the default arm together with any other
    /// value.
    /// </summary>
    public string AutoModeDescription => this.SelectedAutoMode switch
    {
        1 => "快速模式会缩短逐核评测及峰值复验，且确认验证会使用相同的验证标准",

        2 => "均衡模式使用推荐的完整调优设置",

        3 => "自定义调优使用已保存的微调设置",

        _ => "保守模式噪声余量更大，评测也更谨慎"
    };

    public string AutoConfigurationError => this._runner != null ? this._runner.SelectedAutoConfigurationError : this._autoConfigurationError;

    public ObservableCollection<PboSettingRow> Controls => this._runner != null ? this._runner.Controls : this._controls;

    public ObservableCollection<CoreTuningViewModel> Cores => this._runner != null ? this._runner.Cores : this._cores;

    public ObservableCollection<string> DeveloperCapabilities => this._developerCapabilities;

    public string HeaderSummary => this._runner != null ? this._runner.HeaderSummary : this._headerSummary;

    /// <summary>
    /// Falls back in this order: the runner's text, then the local text provider, then a fixed
    /// string.
    /// </summary>
    public string RuntimeSupport => this._runner != null ? this._runner.RuntimeSupport : this._runtimeSupportText != null ? this._runtimeSupportText() : "工作路径正在读取";

    /// <summary>
    /// Without a runner, the badge shows as applied only for a temporary session that is not a
    /// persisted A1 profile; a null session gives the other text.
    /// </summary>
    public string TemporaryBadge => this._runner != null ? this._runner.TemporaryBadge : this._session?.IsTemporary == true && !this._session.IsPersistedA1Profile ? "已临时应用" : "未应用 ✕";

    /// <summary>
    /// Inside 5..30 the range is shown as a negative offset, so the default 15 displays as "-15";
    /// outside it a fixed text appears.
    /// </summary>
    public string CoRange => this._coRange is >= 5 and <= 30 ? "-" + this._coRange : "已读取检测范围";

    /// <summary>
    /// Only 5, 10, 15, 20 and 30 have their own descriptions; any other value, 25 included, gets
    /// the default text, even though CoRange still formats 25 as "-25".
    /// </summary>
    public string CoRangeDescription => this._coRange switch
    {
        5 => "最保守，只允许极小的负向偏移，兼容性优先。",

        10 => "保守，适合入门设备或首次探测。",

        15 => "默认均衡，兼顾提升效果与稳定性。",

        20 => "激进，允许更大的电压收益，发热会明显上升。",

        30 => "极限，仅推荐高端散热环境，出问题概率最高。",

        _ => "检测范围已经读取。"
    };

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so a PMF backend is enough on its own, while the ACPI
    /// per-CPU backend also needs a temporary session.
    /// </summary>
    public bool CanEditCurveOptimizer => this._canUseProfileFiles && this._session != null && (this._session.Backend == ReadbackPath.Backend.Pmf || this._session.Backend == ReadbackPath.Backend.AcpiPerCpu && this._session.IsTemporary);

    public int SelectedCoMode
    {
        get => this._coMode;
        set
        {
            // The upper bound is 2 only while a refresh and an auto run are both in progress, and
            // 1 otherwise; for example, setting 2 while idle stores 1.
            int mode = Math.Max(0, Math.Min(this._isRefreshing && this._isAutoRunning ? 2 : 1, value));

            if (SetProperty(ref this._coMode, mode))
            {
                IReadOnlyList<CoreTuningViewModel> selectedCores = this.Cores.Where(x => x.IsSelected).ToArray();

                if (this._coMode == 2)
                {
                    // Each assignment to Value raises the core's PropertyChanged, so OnCoreChanged
                    // runs once per changed core; a null all-core value is pushed as 0 and then
                    // clamped to the core's limits.
                    foreach (CoreTuningViewModel item in selectedCores.Where(x => x.Value != this._allCoreValue))
                    {
                        item.Value = Math.Max(item.Minimum, Math.Min(item.Maximum, this._allCoreValue.GetValueOrDefault()));
                    }
                }

                else
                {
                    if (this._coMode == 1)
                    {
                        // The qualification core is kept while it stays selected; otherwise the
                        // first selected core that differs from the all-core value is chosen, or
                        // failing that the first selected core.
                        bool isQualificationCoreSelected = this._qualificationCore != null && selectedCores.Contains(this._qualificationCore);

                        if (!isQualificationCoreSelected)
                        {
                            CoreTuningViewModel core = selectedCores.FirstOrDefault(x => x.Value != this._allCoreValue) ?? selectedCores.FirstOrDefault();

                            if (core != null && this._qualificationCore != core)
                            {
                                this._qualificationCore = core;

                                OnPropertyChanged("QualificationCore");
                            }
                        }
                    }

                    // With a runner, the all-core value is taken from the selected cores only when
                    // they all agree: -5, -5, -5 gives -5, while -5, -3 keeps the previous value.
                    // With no selection it is unchanged too.
                    this._allCoreValue = this.IsCurrentCoKnown && selectedCores.Any() && selectedCores.All(x => x.Value == selectedCores[0].Value) ? selectedCores[0].Value : this._allCoreValue;

                    OnPropertyChanged("AllCoreValue");
                }

                // Any mode change marks the edits as not applied and takes a new snapshot before
                // the blanket refresh.
                this._coEditsApplied = false;

                SavePreparedCoBaselineWithoutPropertyNotification();

                Refresh();
            }
        }
    }

    public int? AllCoreValue
    {
        get => this._allCoreValue;
        set
        {
            int? num = value;

            if (this._allCoreValue != num)
            {
                this._allCoreValue = num;

                IReadOnlyList<CoreTuningViewModel> collection = this.Cores.Where(x => x.IsSelected).ToArray();

                // This branch runs only without a runner and in mode 2. It writes every local
                // core, not just the selected ones, clamping each to its Minimum..Maximum.
                if (num.HasValue && this._runner == null && this.SelectedCoMode == 2)
                {
                    collection = this._cores;

                    foreach (CoreTuningViewModel item in collection)
                    {
                        item.Value = Math.Max(item.Minimum, Math.Min(item.Maximum, num.Value));
                    }
                }

                else if (num == 0 && this._runner == null && this.SelectedCoMode == 1)
                {
                    // In mode 1, setting 0 moves only the selected cores that sit at 0 to the full
                    // negative range, limited by their Minimum: with a range of 15, a Minimum of
                    // -30 gives -15 and a Minimum of -10 gives -10.
                    collection = collection.Where(x => x.Value == 0).ToArray();

                    foreach (CoreTuningViewModel item2 in collection)
                    {
                        item2.Value = Math.Max(item2.Minimum, -this._coRange);
                    }
                }

                this._coEditsApplied = false;

                SavePreparedCoBaselineWithoutPropertyNotification();

                // With a runner, clearing the all-core value starts a fresh per-core diagnostic
                // read.
                if (this.IsCurrentCoKnown && num is null)
                {
                    StartCoDiagnosticRead();
                }

                Refresh();
            }
        }
    }

    /// <summary>
    /// With a runner there is never a local preparation phase; otherwise both preparing states
    /// count.
    /// </summary>
    public bool IsCoPreparing => this.IsCurrentCoKnown ? false : this._coSessionState is "preparing" or "bios_applying";

    public bool CanRetryCoPreparation => !this.IsCurrentCoKnown && this._coSessionState is "preparation_failed" or "failed";

    /// <summary>
    /// A null state, "none" and "preparing" all mean that no session is open.
    /// </summary>
    public bool HasCoSession => this.IsCurrentCoKnown ? true : !(this._coSessionState is null or "none" or "preparing");

    public bool CanArchiveCoRecovery => !this.IsCurrentCoKnown && this._session != null && this._coSessionState is "recovery_required" or "bios_write_pending";

    /// <summary>
    /// The runner path can always close; locally, any active, pending, rebooting or recovery state
    /// allows closing.
    /// </summary>
    public bool CanCloseCoSession => this.IsCurrentCoKnown || this._coSessionState is "active_path" or "active_transient" or "recovery_required" or "rebooting" or "bios_write_pending" or "restore_pending" or "restore_failed";

    public bool CanOpenManualCoSession => this.IsCurrentCoKnown || !IsAutoRunning && this._coSessionState is "none" or "verified_session_missing" or "preparation_failed" or "closed" or "failed";

    public string ManualCoSessionAvailability => this.IsCurrentCoKnown || !this.IsAutoRunning ? "" : "评测、复验与确认进行中无法启动或打开临时 Curve Optimizer 写入会话";

    public string ExperimentalAutoAvailability => this.IsAutoRunning ? "" : "绑定 A1 写路径、执行至少一次厂商 CPU 健康检查与基线复验，再通过候选前重复安全预检后才开放";

    /// <summary>
    /// With a runner, applying needs a snapshot that has not been applied and no apply in progress;
    /// without one, it needs the local session to be preparing and no auto run.
    /// </summary>
    public bool CanApplyManualCoVector => this.IsCurrentCoKnown ? CanApplyLoadedCoVector() : !this.IsAutoRunning && IsCurrentACoPreparing();

    /// <summary>
    /// Without a runner, the message is followed by the validated parameters' summary, or by the
    /// stored summary when nothing is validated.
    /// </summary>
    public string CoSessionResult => this.IsCurrentCoKnown ? this._runner.CoSessionResult : (this._coSessionMessage + "\n" + (this._validatedParameters == null ? this._parameterSummary : this._validatedParameters.CreateSummary()));

    /// <summary>
    /// Preparation needs: no runner, no auto run, a session, no preparation already under way, none
    /// of the reboot/restore states, every control writable, and at least one CO control among
    /// them.
    /// </summary>
    public bool CanPrepareCo => !this.IsCurrentCoKnown && !this.IsAutoRunning && this._session != null && !IsCurrentACoPreparing() && this._coSessionState is not ("rebooting" or "bios_write_pending" or "restore_pending" or "restore_failed") && !this._session.Controls.Any(x => !x.CanWrite) && this._session.Controls.Any(IsCoControl);

    public bool CanRunCoQualification => !this.IsCurrentCoKnown && !this.IsAutoRunning && IsCurrentACurveOptimizerWriteActive();

    public string AllCoreQualificationResult => this.IsCurrentCoKnown ? "Worker 当前只接受安全的单核诊断；整机一致性计划仍由外层保留" : "当前模式不生成整机一致性计划";

    public bool CanRunAllCoreQualification => false;

    /// <summary>
    /// A second diagnostic is blocked while _diagnosticTask is set, whichever path is active.
    /// </summary>
    public bool CanRunCoDiagnostic => (this.IsCurrentCoKnown ? (this._isDiagnosticReady || this._isPreviewOnly) : this._diagnosticState is "initialize" or "poll" or "ready") && this._diagnosticTask == null;

    /// <summary>
    /// The text is chosen in this order: editable, capability unknown, backend unavailable,
    /// otherwise the specific availability reason; each one includes the range text.
    /// </summary>
    public string CoAvailabilityText => this.CanEditCurveOptimizer ? ("检测范围 " + this.CoRange + "。") : (this._coAvailability == ControlPairs.Unknown ? ("Curve Optimizer 尚未完成驱动感知能力评估，需满足 " + this.CoRange + "。") : this._coAvailability.IsBackendUnavailable() ? ("Curve Optimizer 后端暂不可用，需满足 " + this.CoRange + "。") : ("Curve Optimizer 不可用（" + this._coAvailability.ToChineseText() + "），需满足 " + this.CoRange + "。"));

    /// <summary>
    /// The when guards fall through to the default arm when they fail; for example, "failed" with
    /// retry not allowed shows the not-opened text.
    /// </summary>
    public string CoPreparationText => this.IsCurrentCoKnown ? this._runner.CoPreparationText : this._coSessionState switch
    {
        "active_path" => string.Concat("已读取当前活动结果，退出将恢复到  ", FormatLabel(this._coActivePath), "  常规选择并从 BIOS 重新读取。"),

        "active_transient" => this.CanPrepareCo ? "已读取当前活动结果，可归档恢复并退出。" : "当前活动结果「" + FormatLabel(this._biosMessage) + "」已读取，但本次会话恢复状态无法归档；依次关闭 MSI Afterburner、PBO Booster、msiaapo 和 RTCore64 后即会失去恢复依据。",

        "preparing" => this.CanPrepareCo ? "上一轮临时 Curve Optimizer 会话已停止，恢复文件保留；可恢复并读取有效结果。" : this._coSessionDetail,

        "preparation_failed" when CanRetryCoPreparation => "恢复与 BIOS 读取已中止；无可信结果，可以再试一次。",

        "prepared" => this.CanPrepareCo ? "上一轮结果已读取，可归档恢复并退出。" : "上一轮结果已读取，但启动参数尚未报告；请关闭监控器后重试。",

        "rebooting" => "正在等待 BIOS 重新读取",

        "bios_applying" => "正在读取恢复值",

        "recovery_required" when CanArchiveCoRecovery => "可释放本轮结果；不会在未验证的情况下等待下次 BIOS 读取。",

        "bios_write_pending" when CanArchiveCoRecovery => "可释放本轮结果；不会在未验证的情况下等待下次 BIOS 读取。",

        "failed" when CanRetryCoPreparation => "准备未完成；且没有需要归档的临时结果。",

        "verified_session_missing" => "已有检查点，但当前临时读取未验证；可重试恢复与读取。",

        "closed" => "会话已经关闭。",

        _ => "尚未打开临时 Curve Optimizer 写入会话。"
    };

    public CoreTuningViewModel QualificationCore
    {
        get => this._qualificationCore;

        set => SetProperty(ref this._qualificationCore, value);
    }

    public int QualificationMargin
    {
        get => this._qualificationMargin;

        set => SetProperty(ref this._qualificationMargin, value);
    }

    public string FirstWriteResult
    {
        get => this._firstWriteResult;

        private set
        {
            if (!(this._firstWriteResult == value))
            {
                this._firstWriteResult = value;

                OnPropertyChanged();
            }
        }
    }

    public string CoQualificationPreview => this.IsCurrentCoKnown ? "外层界面会继续基于当前逐核诊断生成四步预览" : "未生成 CO 资格评测预览";

    public bool IsRefreshing
    {
        get => this._isRefreshing;

        private set
        {
            if (this._isRefreshing != value)
            {
                this._isRefreshing = value;

                OnPropertyChanged();
            }
        }
    }

    public bool IsAutoRunning
    {
        get => this._isAutoRunning;

        private set
        {
            if (this._isAutoRunning != value)
            {
                this._isAutoRunning = value;

                OnPropertyChanged();
            }
        }
    }

    public int SelectedAutoMode
    {
        get => this._autoMode;
        set
        {
            // Clamped to 0..3; it compares the field directly and raises the blanket Refresh
            // instead of a single notification.
            int mode = Math.Max(0, Math.Min(3, value));

            if (this._autoMode != mode)
            {
                this._autoMode = mode;

                Refresh();
            }
        }
    }

    public string EstimatedDuration => this._runner != null ? this._runner.EstimatedDuration : "未选择任务";

    /// <summary>
    /// Without a runner, the stored baseline values must exist; in every case the baseline must be
    /// ready, not rejected, and no auto run may be active.
    /// </summary>
    public bool AutoCoBackendReady => (!this.IsCurrentCoKnown ? this._baselineValues != null : true) && !IsAutoRunning && CanUseReadyBaseline();

    public bool CanStartAutoOptimize => this.IsCurrentCoKnown ? (this._isDiagnosticReady || this._isPreviewOnly) : (this.AutoCoBackendReady);

    /// <summary>
    /// Arms are tried in order, so a rejected baseline takes priority over a partial one when start
    /// is not possible.
    /// </summary>
    public string AutoOptimizeToolTip => this.IsCurrentCoKnown ? (this._isDiagnosticReady ? "使用 Worker 当前已读取的逐核基线开始只复验自动搜索" : this._isPreviewOnly ? "当前为只读预览，先读取 Worker 有效基线" : "等待 Worker BIOS 基线读取阶段完成") : this.CanStartAutoOptimize switch
    {
        true => "读取基线并执行只复验搜索",

        false when this._rejectedBaselineValues != null => "基线读取失败；请重试以重新读取所有控件",

        false when this._baselineValues != null => "评测部分完成、中断或失败，无法保存调优基线",

        _ => "请先使用逐线程的单核资格评测工具"
    };

    /// <summary>
    /// The local arms are tried in order: baseline not ready, rejected, partial, then ready.
    /// </summary>
    public string AutoCoAvailabilityText => this.IsCurrentCoKnown switch
    {
        true => this._isDiagnosticReady ? "Worker 已具备逐核诊断，但仍归外层确认" : this._isPreviewOnly ? "Worker 当前保持只读预览" : "等待 Worker BIOS 基线读取",

        false when !this._isBaselineReady => "正在读取 BIOS 基线；评测与确认就绪前将禁用调优",

        false when this._rejectedBaselineValues != null => "基线读取失败；请重试以重新读取所有控件",

        false when this._baselineValues != null => "评测部分完成、中断或失败，无法保存调优基线",

        false => "调优基线已读取；可开始评测与确认"
    };

    public bool IsSimulationVisible => this.CanUseProfileFiles || this._simulationRunner != null || this._isBaselineReady || this._baselineValues != null || this._rejectedBaselineValues != null;

    /// <summary>
    /// Simulation is allowed only on a ready baseline with neither stored nor rejected values.
    /// </summary>
    public bool CanRunSimulation => this._isBaselineReady && this._baselineValues == null && this._rejectedBaselineValues == null;

    /// <summary>
    /// With no runner, cancelling requires an auto task that exists and has not completed.
    /// </summary>
    public bool CanCancelAuto => this.IsCurrentCoKnown ? this._isDiagnosticReady : this._autoTask != null && !this._autoTask.IsCompleted;

    public bool IsAutoIdle
    {
        get
        {
            if (!this.CanRunSimulation && !this.CanCancelAuto && !this.IsAutoRunning)
            {
                // Idle also requires EstimatedDuration to be one of four finished texts; without a
                // runner it is the fixed no-task text, so this property is false in that case.
                return this.EstimatedDuration is "已完成" or "已停止" or "未完成" or "未进行";
            }

            return false;
        }
    }

    /// <summary>
    /// The states are checked in priority order: unconfigured, accepted-applied, running, custom
    /// setup, paused, ready, and idle as the fallback.
    /// </summary>
    public AutoPanelState AutoPresentationState => this.SelectedAutoMode != 3 && this._isAutoSessionActive && !this.CanUseProfileFiles && this.IsAutoIdle ? AutoPanelState.Unconfigured : this.CanUseProfileFiles && this._session != null && this.IsAutoIdle ? AutoPanelState.AcceptedApplied : this.CanCancelAuto ? AutoPanelState.Running : this.IsCustomAutoMode && this.AutoStartVisible ? AutoPanelState.CustomSetup : this.AutoResumeVisible ? AutoPanelState.PausedResumable : this.AutoStartVisible ? AutoPanelState.ReadyToStart : AutoPanelState.Idle;

    public bool AutoSetupVisible => this.AutoPresentationState is AutoPanelState.Unconfigured or AutoPanelState.CustomSetup or AutoPanelState.ReadyToStart;

    public bool AutoExecutionVisible => this.AutoPresentationState is AutoPanelState.Running or AutoPanelState.PausedResumable or AutoPanelState.AcceptedApplied;

    /// <summary>
    /// Locally, resume is offered only during an active auto session that is refreshing and still
    /// holds a cancellation source.
    /// </summary>
    public bool AutoResumeVisible => this.IsCurrentCoKnown ? (!this.CanUseProfileFiles && this._isDiagnosticReady) : this._isAutoSessionActive && this._isRefreshing && this._autoCancellation != null;

    public bool AutoStartVisible => this.IsCurrentCoKnown ? (!this.CanUseProfileFiles && this._isPreviewOnly && this._isDiagnosticReady) : this._isAutoSessionActive && !this._isRefreshing;

    public bool AutoCustomSetupVisible => this.AutoPresentationState == AutoPanelState.CustomSetup;

    public bool AutoCancelVisible => this.IsCurrentCoKnown ? this._isDiagnosticReady : this.CanCancelAuto;

    /// <summary>
    /// Pausing exists only on the local path, and only while the auto task is still running.
    /// </summary>
    public bool CanPauseAuto => this.IsCurrentCoKnown ? false : this._isAutoSessionActive && this._autoTask != null && !this._autoTask.IsCompleted;

    public bool CanResumePausedAuto => this._isAutoSessionActive && this._isPaused && this._autoTask != null && !this._autoTask.IsCompleted;

    public string AutoProgressText
    {
        get => this._autoProgressText;

        private set
        {
            if (!(this._autoProgressText == value))
            {
                this._autoProgressText = value;

                OnPropertyChanged();
            }
        }
    }

    public string AutoResultText
    {
        get => this._autoResultText;

        private set
        {
            if (!(this._autoResultText == value))
            {
                this._autoResultText = value;

                OnPropertyChanged();
            }
        }
    }

    public bool HasAutoResult => !string.IsNullOrWhiteSpace(this.AutoResultText);

    public string SimulationResult
    {
        get => this._simulationResult;

        private set
        {
            if (!(this._simulationResult == value))
            {
                this._simulationResult = value;

                OnPropertyChanged();
            }
        }
    }

    public bool HasSimulationResult
    {
        get => this._hasSimulationResult;
    }

    public string ProfileStatus
    {
        get => this._profileStatus;

        private set
        {
            if (!(this._profileStatus == value))
            {
                this._profileStatus = value;

                OnPropertyChanged();
            }
        }
    }

    public bool HasProfileStatus
    {
        get => !string.IsNullOrWhiteSpace(this.ProfileStatus);
    }

    public bool HasProfileQualifiedDesiredSummary
    {
        get => !string.IsNullOrWhiteSpace(this.ProfileQualifiedDesiredSummary);
    }

    public string ProfileQualifiedDesiredSummary
    {
        get => this._profileQualifiedDesiredSummary;
    }

    public bool CanApplyLoadedProfileTemporarily
    {
        get => this._canApplyLoadedProfile;
    }

    /// <summary>
    /// Evaluates the constructor's lambda: a loaded profile that can be applied and no pending CO
    /// edits.
    /// </summary>
    public bool CanApplyAtStartup
    {
        get => this._canApplyAtStartup();
    }

    public bool IsStartupRegistered
    {
        get => this._isStartupRegistered;
    }

    public bool CanToggleStartupApply
    {
        get => this._canToggleStartupApply();
    }

    public bool CanEmergencyDisableStartup
    {
        get => this.IsStartupRegistered;
    }

    public bool CanResetStartupLock
    {
        // Resetting the startup lock needs a loaded profile and a session that flags persistence
        // recovery; a null session counts as false.
        get => this._canApplyLoadedProfile && this._session?.IsPersistenceRecoveryRequired == true;
    }

    public string StartupActionText => this.IsStartupRegistered switch
    {
        true => "自动应用已开启，点击关闭",

        false when this.CanApplyLoadedProfileTemporarily => "开机自动应用当前配置",

        _ => "先打开配置文件"
    };

    public string StartupStatus => this._runner != null ? this._runner.StartupStatus : this._startupStatus;

    /// <summary>
    /// The local text is chosen in this order: registered, toggle allowed, otherwise the
    /// requirement text.
    /// </summary>
    public string StartupEligibilityText => this._runner != null ? this._runner.StartupEligibilityText : this.IsStartupRegistered ? "将等待 Curve Optimizer 和 GPU 超频能力确认完成后再应用" : this._canToggleStartupApply() ? "开机应用已关闭" : "需打开配置文件且没有待处理动作";

    /// <summary>
    /// Locally, a BIOS save needs: a writer that can run, an applicable loaded profile, a session
    /// that can save CO, the PMF backend, and no A1 profile already persisted.
    /// </summary>
    public bool CanSaveToBios => this._runner != null ? this._runner.CanPersistAutomaticResult : this._biosWriter.CanRun && this._canApplyLoadedProfile && this._session != null && this._session.CanSaveCo && this._session.Backend == ReadbackPath.Backend.Pmf && !this._session.IsPersistedA1Profile;

    /// <summary>
    /// When a message is present and the writer can run, the message is shown; otherwise the
    /// profile status is joined with the writer state.
    /// </summary>
    public string BiosStatus => this.IsCurrentCoKnown ? (this._biosWriter.CanRun ? this._biosMessage ?? this._runner.ProfileStatus : this._runner.ProfileStatus + "；" + this._biosWriter.State) : !this._canApplyLoadedProfile ? this._biosWriter.CanRun ? this._biosMessage ?? this.ProfileStatus : this.ProfileStatus + "；" + this._biosWriter.State : (this.ProfileStatus + "；" + this._biosWriter.State);

    /// <summary>
    /// Advanced readback values take priority, followed by the platform readback capability, then
    /// the unproven-readback notice.
    /// </summary>
    public string BiosReadbackStatus => this.IsCurrentCoKnown ? "由 Worker 写入验证后的 Prepare 结果" : this._advancedReadback != null && this._advancedReadback.IsDeveloperAdvancedUnified ? ("PowerShell Cmdlet readback: A " + this._advancedReadback.AdvancedA + ", B " + this._advancedReadback.AdvancedB + ".") : this._readbackPath.CanReadState ? "Read-only readback is available through the platform path checked for this run." : "Read-only readback is not presently proven; CO apply requires verified readback unless the user explicitly enters an unverified one-shot state.";

    public bool CanPrepareBiosPreview
    {
        get => this._canPrepareBiosPreview;
    }

    /// <summary>
    /// Counts the controls whose current value differs from the BIOS value; with no calibration,
    /// the backend passed is None.
    /// </summary>
    public string CoApplyStatusText => BoardStatusTexts.CreateBoardStatusText(this.Controls.Count(x => x.Value != x.BiosValue), this._calibration?.Backend ?? BoardBackend.None);

    public string RecoveryStatus
    {
        get => this._recoveryStatus;

        private set
        {
            if (!(this._recoveryStatus == value))
            {
                this._recoveryStatus = value;

                OnPropertyChanged();
            }
        }
    }

    public bool HasRecoveredSession
    {
        get => !string.IsNullOrWhiteSpace(this.RecoveryStatus);
    }

    public bool CanResume
    {
        get => this._canResume;
    }

    public string ResumeToolTip
    {
        get => !string.IsNullOrWhiteSpace(this.RecoveryStatus) ? this.RecoveryStatus : "没有需要恢复的调优记录";
    }

    /// <summary>
    /// Zero shows "00:00"; 59 minutes shows "59:00"; 1 hour 5 minutes shows "01:05:00", since the
    /// hours field is added from one hour upward.
    /// </summary>
    public string AutoElapsedText => this._autoElapsed == TimeSpan.Zero ? "00:00" : (int)this._autoElapsed.TotalHours >= 1 ? this._autoElapsed.ToString("hh\\:mm\\:ss") : this._autoElapsed.ToString("mm\\:ss");

    public string AutoClockText => this.IsCurrentCoKnown ? "微调" : this._session == null ? "Auto" : this._session.Gfx.FormatOffset(this._session.CurrentClockOffset);

    /// <summary>
    /// Locally, edits are pending unless an apply is in progress, and any of these holds: validated
    /// parameters in preview, any unapplied non-zero core value, or known calibration CO values
    /// with no visible baseline.
    /// </summary>
    public bool HasPendingCoEdits => this.IsCurrentCoKnown ? false : !this._isApplyingCo && ((this._validatedParameters != null && this._validatedParameters.IsPreview()) || this.Cores.Any(x => IsPreviewCoValue(x.Value)) || (this._calibration != null && !IsVisibleCoBaselineKnown() && CalibrationCoValues.HasKnownCoValues(this._calibration)));

    public ObservableCollection<PathLabel> SavedSettings
    {
        get => this._savedSettings;
    }

    public bool IsPersisting
    {
        get => this._isPersisting;
    }

    public bool CanPersistSettings => this._runner != null ? this._runner.CanPersistTuningSettings : (!this.IsCurrentCoKnown ? this._calibration != null : this._calibration != null);

    /// <summary>
    /// Without a runner, the decision is delegated to the probe with the argument 1.
    /// </summary>
    public bool CanRestoreSettings => this._runner != null ? this._runner.CanRestoreTuningSettings : this._hardwareProbe.CanRestore(1);

    public string PersistenceStatus
    {
        get => this._persistenceStatus;

        private set
        {
            if (!(this._persistenceStatus == value))
            {
                this._persistenceStatus = value;

                OnPropertyChanged();
            }
        }
    }

    public string PersistenceStartupAction => this._runner != null ? this._runner.PersistenceStartupAction : this.IsStartupRegistered ? "关闭自动应用" : "开机自动应用";

    public string PersistenceStartupStatus => this._runner != null ? this._runner.PersistenceStartupStatus : this._canToggleStartupApply() ? "开机自动应用已关闭" : "需打开配置文件且没有待处理动作";

    /// <summary>
    /// An empty property name is the WPF convention for "all properties changed", which makes
    /// bindings re-read every computed property.
    /// </summary>
    private void Refresh() => OnPropertyChanged(string.Empty);

    /// <summary>
    /// Keeps the edited per-core values as the vector to apply; the callers raise the notifications.
    /// </summary>
    private void SavePreparedCoBaselineWithoutPropertyNotification() => this._preparedCoBaseline = this.Cores.Select(x => x.Value).ToArray();

    /// <summary>
    /// A snapshot can be applied only if it is non-empty, was not applied already, and no apply is
    /// under way.
    /// </summary>
    private bool CanApplyLoadedCoVector() => !this._isApplyingCo && !this._coEditsApplied && this._preparedCoBaseline is { Count: > 0 };

    private void StartCoDiagnosticRead()
    {
        // Runs only when no read is pending and a runner supplied the reader; the state is set to
        // "poll" before the read starts.
        if (this._diagnosticTask == null && this._coreStatusReader != null)
        {
            this._diagnosticState = "poll";
            Task read = ReadCoDiagnosticAsync();
            // If the read finished synchronously, for example with no cores, it has already
            // cleared the field; storing the completed task would then block later diagnostics.
            this._diagnosticTask = read.IsCompleted ? null : read;
        }
    }

    /// <summary>
    /// Reads each core in index order, one after another, awaiting each before the next, with no
    /// cancellation. The joined lines become the session detail, and then the ready flags are set.
    /// </summary>
    private async Task ReadCoDiagnosticAsync()
    {
        List<string> lines = new List<string>();

        for (int core = 0; core < this.Cores.Count; core++)
        {
            lines.Add(await this._coreStatusReader(core, CancellationToken.None));
        }

        this._coSessionDetail = string.Join("\n", lines);
        this._diagnosticState = "ready";
        this._isDiagnosticReady = true;
        // Clearing the task lets CanRunCoDiagnostic and StartCoDiagnosticRead allow another read.
        this._diagnosticTask = null;
        Refresh();
    }

    /// <summary>
    /// A per-core edit is a new vector to apply: the worker, where there is one, applies it at once.
    /// </summary>
    private void OnCoreChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only changes to Value matter; other core property changes are ignored.
        if (e.PropertyName == nameof(CoreTuningViewModel.Value))
        {
            SavePreparedCoBaselineWithoutPropertyNotification();
            // Without a runner this is always false, so IsPreviewCoValue keeps any non-zero value
            // marked as a pending preview until a runner applies it.
            this._coEditsApplied = this._runner != null && this._runner.Apply(this._preparedCoBaseline);
            Refresh();
        }
    }

    private bool IsCurrentACoPreparing() => this._coSessionState is "preparing" or "bios_applying";

    private bool IsCurrentACurveOptimizerWriteActive() => this._coSessionState is "active_path" or "active_transient";

    private static bool IsCoControl(PboSettingRow row) => row.Control is AmdPboControl.CurveOptimizerAllCore or AmdPboControl.CurveOptimizerPerCore;

    /// <summary>
    /// A rejected baseline blocks use even when the ready flag is set.
    /// </summary>
    private bool CanUseReadyBaseline() => this._isBaselineReady && this._rejectedBaselineValues == null;

    /// <summary>
    /// Zero never counts as a preview; for example, -5 before any successful apply counts, and
    /// after the runner accepts the snapshot it does not.
    /// </summary>
    private bool IsPreviewCoValue(int value) => !this._coEditsApplied && value != 0;

    private bool IsVisibleCoBaselineKnown() => this._isBaselineReady;

    /// <summary>
    /// Blank or null labels show a fixed unknown text; other labels are trimmed.
    /// </summary>
    private static string FormatLabel(string label) => string.IsNullOrWhiteSpace(label) ? "未知" : label.Trim();
}
