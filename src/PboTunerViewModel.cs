/*
 * Holds the state behind a page for processor power and boost limits. Bound read-only properties
 * sit beside editable values for the power, current, thermal, scalar and boost settings. Busy,
 * applying and message states can only be changed by the class itself. Per-control dictionaries
 * keep firmware, session and observed values apart, and a set records controls waiting to be
 * applied. Two background jobs each pair a cancellation source with a task. A static instance set
 * and flag are shared by every instance, next to one static lock object.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// View model of the AMD PBO tuner page.
/// </summary>
internal sealed class PboTunerViewModel : ObservableModel
{
    /// <summary>
    /// Static, so this one lock object serves every instance of the type, alongside the static
    /// instance set and flag below.
    /// </summary>
    private static readonly object AccountingSync = new();
    /// <summary>
    /// A HashSet ignores a second add of the same instance, so registering one page twice still
    /// leaves a single entry; the collection expression starts it empty.
    /// </summary>
    private static readonly HashSet<PboTunerViewModel> ActiveInstances = [];
    /// <summary>
    /// Static flag, false until set, so it is shared by every instance rather than kept per page.
    /// </summary>
    private static bool _processExitHandlerInstalled;

    private readonly PlatformHelpers _runtime;
    private readonly AmdPboTuningRunner _tuningRunner;
    private readonly LogSink _logSink;
    private readonly Action<string> _logger;

    /// <summary>
    /// Pairs with the task field below: the source signals cancellation and the task tracks the
    /// same job, so stopping that job involves both fields.
    /// </summary>
    private CancellationTokenSource _telemetryValidationCompletionCts;
    private Task _telemetryValidationCompletionTask;
    /// <summary>
    /// A second source-and-task pair, separate from the telemetry pair, so each background job can
    /// be cancelled on its own.
    /// </summary>
    private CancellationTokenSource _backgroundValidationCts;
    private Task _backgroundValidationTask;
    private ProbeSnapshot _probeSnapshot;
    /// <summary>
    /// Read-only list interface, so holders of this reference cannot add or remove settings through
    /// it.
    /// </summary>
    private IReadOnlyList<AmdPboSettings> _savedSettings;
    private PboRecoveryState _recoveryState;
    private StateTransition _lastTransition;
    private ClockLimits _clockLimits;
    private ProbeResult4 _probeResult;
    private HardwareVerificationReport _verificationReport;
    private ProfileDescriptor _profile;
    /// <summary>
    /// Lifecycle flags, all false when an instance is created.
    /// </summary>
    private bool _initialized;
    private bool _refreshPending;
    private bool _disposed;
    /// <summary>
    /// Delegates fixed at construction; the Func fields below supply support status, scan results
    /// and clock limits each time they are invoked rather than holding one stored value.
    /// </summary>
    private readonly Action _onStatusChanged;
    private readonly Action _onMonitorChanged;
    private readonly Func<bool> _isSupportedProvider;
    private readonly Func<ScanResult3> _scanProvider;
    private readonly Func<ClockLimits> _clockLimitsProvider;
    private bool _hasLoadedFirmware;
    private string _errorText;
    private string _applyText;
    private double _pptWatts;
    private double _tdcAmps;
    private double _edcAmps;
    private double _thermalCelsius;
    /// <summary>
    /// Nullable, so a missing scalar or boost override stays distinct from zero.
    /// </summary>
    private int? _scalar;
    private int? _boostOverrideMhz;
    /// <summary>
    /// Nullable, so an unknown firmware revision is not confused with revision zero.
    /// </summary>
    private uint? _firmwareRevision;
    private string _reasonText;
    /// <summary>
    /// The field is not readonly, so the whole capability map can be replaced, while the interface
    /// keeps holders from editing its entries.
    /// </summary>
    private IReadOnlyDictionary<AmdPboControl, PboCapability> _capabilities;
    /// <summary>
    /// One long per control; a dictionary holds at most one value per key, so a later write for the
    /// same control replaces the earlier one.
    /// </summary>
    private readonly Dictionary<AmdPboControl, long> _sessionValues;
    /// <summary>
    /// Set semantics keep each pending control once, however many times it is added.
    /// </summary>
    private readonly HashSet<AmdPboControl> _pendingControls;
    private bool _hasPendingPlan;
    /// <summary>
    /// Firmware and observed values use separate dictionaries from session values, so the three
    /// sources for one control never overwrite each other.
    /// </summary>
    private readonly Dictionary<AmdPboControl, long> _firmwareValues;
    private readonly Dictionary<AmdPboControl, long> _observedValues;
    private ControlMap _controlMap;
    private int _qualificationAttempt;
    private QualificationState _qualificationState;
    private readonly RelayCommand _refreshCommand;
    private bool _applyInFlight;
    private readonly TopologyViewModel _stabilityDiagnostics;
    private readonly StressTestViewModel _monitor;
    private string _qualificationResultText;
    /// <summary>
    /// Unlike the dictionaries and sets above, an array keeps its elements in a fixed order.
    /// </summary>
    private AmdPboControl[] _applyOrder;
    private bool _contentReady;
    /// <summary>
    /// A single Action, so it holds one deferred refresh at a time; assigning a new delegate
    /// replaces the old one.
    /// </summary>
    private Action _pendingRefresh;

    public PboTunerViewModel(AmdPboTuningRunner tuningRunner)
    {
        this._tuningRunner = tuningRunner;
        this._refreshCommand = new RelayCommand(Refresh);
        this.RefreshCommand = this._refreshCommand;
        this.IsInitialLoading = true;
        Refresh();
    }

    public RelayCommand RefreshCommand { get; }

    public TopologyViewModel StabilityDiagnostics { get; }

    public bool IsContentVisible { get; private set; }

    public bool IsProcessorUnsupported { get; private set; }

    public bool IsInitialLoading { get; private set; }

    public FrequencyRange PptRange { get; }

    public FrequencyRange TdcRange { get; }

    public FrequencyRange EdcRange { get; }

    public FrequencyRange ThermalRange { get; }

    public FrequencyRange ScalarRange { get; }

    public FrequencyRange BoostRange { get; }

    /// <summary>
    /// Nullable editor values, so an empty editor can be told apart from an entered zero.
    /// </summary>
    public double? PptEditorValue { get; set; }

    public double? TdcEditorValue { get; set; }

    public double? EdcEditorValue { get; set; }

    public double? ThermalEditorValue { get; set; }

    public bool HasPptValue { get; }

    public bool HasTdcValue { get; }

    public bool HasEdcValue { get; }

    public bool HasThermalValue { get; }

    public bool HasScalarValue { get; }

    public bool HasBoostValue { get; }

    public bool HasError { get; private set; }

    public bool HasApplyMessage { get; }

    public string CpuName { get; private set; }

    public string CpuSummary { get; private set; }

    public string CodeName { get; }

    public string Family { get; private set; }

    public string Model { get; private set; }

    public string SmuVersion { get; }

    public string PboStatus { get; private set; }

    public string Reason { get; private set; }

    public double MinimumPptWatts { get; }

    public double MaximumPptWatts { get; }

    public double PptStepWatts { get; }

    public string FirmwarePpt { get; }

    public string SessionPpt { get; }

    public string SessionTdc { get; }

    public string SessionEdc { get; }

    public string SessionThermal { get; }

    public string ObservedPpt { get; }

    public string ObservedTdc { get; }

    public string ObservedEdc { get; }

    public string ObservedTdcProvenance { get; }

    public string ObservedPptProvenance { get; }

    public string ObservedEdcProvenance { get; }

    public string CpuTemperature { get; }

    public string EffectiveClock { get; }

    public StressTestViewModel Monitor { get; }

    public bool CanApplyPpt { get; }

    public bool CanApplyTdc { get; }

    public bool CanApplyEdc { get; }

    public bool CanApplyThermal { get; }

    public bool CanApplyScalar { get; }

    public bool CanApplyBoost { get; }

    /// <summary>
    /// Signed ints, so these boost bounds may hold negative values.
    /// </summary>
    public int MinimumBoostDeltaMhz { get; }

    public int MaximumBoostDeltaMhz { get; }

    public string BoostBaselineText { get; }

    public string PptBlockReason { get; }

    public string TdcBlockReason { get; }

    public string EdcBlockReason { get; }

    public string ThermalBlockReason { get; }

    public string ScalarBlockReason { get; }

    public string BoostBlockReason { get; }

    public string CurveShaperStatus { get; }

    /// <summary>
    /// Nullable like the editor values above, so no setting differs from zero.
    /// </summary>
    public int? Scalar { get; set; }

    public int? BoostOverrideMhz { get; set; }

    public string CoApplyStatusText { get; }

    /// <summary>
    /// Unsigned bounds, so current and thermal limits range from 0 to 4,294,967,295 and can never
    /// be negative.
    /// </summary>
    public uint MinimumTdcAmps { get; }

    public uint MaximumTdcAmps { get; }

    public uint MinimumEdcAmps { get; }

    public uint MaximumEdcAmps { get; }

    public uint MinimumThermalCelsius { get; }

    public uint MaximumThermalCelsius { get; }

    public bool IsQualificationVisible { get; }

    public bool CanRunQualification { get; }

    public bool CanRunTdcQualification { get; }

    public bool CanRunEdcQualification { get; }

    public bool CanRunThermalQualification { get; }

    public string OwnerQualificationAvailability { get; }

    public string TdcQualificationAvailabilityText { get; }

    public bool CanRunTelemetryValidation { get; }

    public bool CanRunD5Readback { get; }

    public bool CanRunAodDiscovery { get; }

    public string TelemetryAvailabilityText { get; }

    public string D5AvailabilityText { get; }

    public string AodAvailabilityText { get; }

    public string QualificationAvailabilityText { get; }

    public bool HasTelemetryValidationResult { get; }

    public string TelemetryValidationResult { get; }

    public bool HasD5ReadbackResult { get; }

    public string D5ReadbackResult { get; }

    public bool HasAodDiscoveryResult { get; }

    public string AodDiscoveryResult { get; }

    public bool HasQualificationResult { get; }

    public string QualificationResult { get; }

    public double PptWatts { get; set; }

    public double TdcAmps { get; set; }

    public double EdcAmps { get; set; }

    public double ThermalCelsius { get; set; }

    /// <summary>
    /// Private setters: only the class itself changes these busy, applying and message states,
    /// while the page can only read them.
    /// </summary>
    public bool IsBusy { get; private set; }

    public bool IsApplying { get; private set; }

    public string ErrorMessage { get; private set; }

    public string ApplyMessage { get; private set; }

    public string ApplyPreviewText { get; }

    public bool HasPendingApplyPlan { get; }

    /// <summary>
    /// Reads the processor (name, family and model from Windows' processor description) and the
    /// state of the SMU worker.
    /// </summary>
    private void Refresh()
    {
        try
        {
            // For example "AMD64 Family 25 Model 33 Stepping 0, AuthenticAMD".
            string[] identifier = (Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? string.Empty).Split(' ', ',');
            this.CpuName = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", null) as string;
            this.Family = identifier.SkipWhile(x => x != "Family").Skip(1).FirstOrDefault();
            this.Model = identifier.SkipWhile(x => x != "Model").Skip(1).FirstOrDefault();
            this.IsProcessorUnsupported = this._tuningRunner == null || identifier.LastOrDefault() != "AuthenticAMD";
            this.CpuSummary = "Family " + this.Family + ", model " + this.Model + ", " + (this._tuningRunner?.Cores.Count ?? 0) + " cores";
            this.PboStatus = this._tuningRunner?.RuntimeSupport;
            this.Reason = this.IsProcessorUnsupported ? "Curve Optimizer needs an AMD processor and its SMU worker" : null;
            this.ErrorMessage = null;
        }
        catch (Exception ex)
        {
            this.ErrorMessage = ex.Message;
        }
        this.HasError = this.ErrorMessage != null;
        this.IsContentVisible = !this.IsProcessorUnsupported && !this.HasError;
        this.IsInitialLoading = false;
        OnPropertyChanged(string.Empty);
    }
}
