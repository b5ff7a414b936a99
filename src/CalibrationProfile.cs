/*
 * Declares data shapes for calibration profiles, boot qualification records, tweak rules, priority
 * and resume settings, latency and ping measurements, file fingerprints and a static setting
 * catalog; most keep their values behind get/set or init accessors with defaults. Several carry
 * SerializedName attributes that fix the keys used when they are serialized. The type with real
 * behaviour is AudioEndpointViewModel. It fills input and output endpoint collections from the
 * shared AudioEndpointWatcher and applies default-device and preset changes through that watcher's
 * manager. After each change it reloads the lists and raises the notifications that its bound
 * visibilities and filtered lists depend on.
 */
using App.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

/// <summary>
/// The properties are init-only, so a profile is fixed once its object initializer finishes. Any
/// property the initializer omits keeps its default: for example, a profile built with only
/// CatalogId set still has CodecId "emdv_boot_action", IsSyntheticFixture true and EvidenceStatus
/// Unavailable.
/// </summary>
internal sealed class CalibrationProfile
{
    private static readonly CalibrationProfile defaultProfile;

    public string CatalogId { get; init; } = string.Empty;
    public string CodecId { get; init; } = "emdv_boot_action";
    public bool IsSyntheticFixture { get; init; } = true;
    public ReviewStage EvidenceStatus { get; init; } = ReviewStage.Unavailable;
    public string EvidenceSource { get; init; } = string.Empty;
    public int EvidenceSampleCount { get; init; }
    public string ProviderId { get; init; } = string.Empty;
    public HardwareInfo TargetBoard { get; init; } = HardwareInfo.Unknown;
    public ToolManifestEntry TargetTool { get; init; } = ToolManifestEntry.Auto;
    public BoardBackend Backend { get; init; } = BoardBackend.None;

    /// <summary>
    /// The three lists default to empty arrays rather than null, so callers can enumerate Fields,
    /// PerCoreFields and PerCoreSeries on a default profile without a null check.
    /// </summary>
    public IReadOnlyList<OptionDescriptor> Fields { get; init; } = Array.Empty<OptionDescriptor>();
    public IReadOnlyList<RegisterFieldDescriptor> PerCoreFields { get; init; } = Array.Empty<RegisterFieldDescriptor>();
    public IReadOnlyList<ParameterSpec> PerCoreSeries { get; init; } = Array.Empty<ParameterSpec>();
}

/// <summary>
/// A mutable record of one boot qualification. Version starts at 1 and every string starts empty,
/// so an instance created without assignments still reads as version 1 with blank identities and
/// evidence.
/// </summary>
internal sealed class BootQualification
{
    private int version = 1;
    private Guid qualificationSession;
    private string cpuIdentity = string.Empty;
    private string topologyIdentity = string.Empty;
    private string qualificationBoot = string.Empty;
    private string recoveredBoot = string.Empty;
    private bool manualSessionVerified;
    private string evidence = string.Empty;
    private static readonly byte[] reservedBytes;

    public int Version
    {
        get { return this.version; }
        set { this.version = value; }
    }

    public Guid QualificationSession
    {
        get { return this.qualificationSession; }
        set { this.qualificationSession = value; }
    }

    public string CpuIdentity
    {
        get { return this.cpuIdentity; }
        set { this.cpuIdentity = value; }
    }

    public string TopologyIdentity
    {
        get { return this.topologyIdentity; }
        set { this.topologyIdentity = value; }
    }

    public string QualificationBoot
    {
        get { return this.qualificationBoot; }
        set { this.qualificationBoot = value; }
    }

    public string RecoveredBoot
    {
        get { return this.recoveredBoot; }
        set { this.recoveredBoot = value; }
    }

    public bool ManualSessionVerified
    {
        get { return this.manualSessionVerified; }
        set { this.manualSessionVerified = value; }
    }

    public string Evidence
    {
        get { return this.evidence; }
        set { this.evidence = value; }
    }
}

/// <summary>
/// Expression starts as ConditionNode.Mandatory. RawProgram starts as a new empty list owned by
/// each instance, so adding to one rule's program never affects another rule.
/// </summary>
public sealed class TweakRule
{
    private string id = string.Empty;
    private string effect = string.Empty;
    private string status = string.Empty;
    private ConditionNode expression = ConditionNode.Mandatory;
    private List<bcp> rawProgram = new();

    public string Id
    {
        get { return this.id; }
        set { this.id = value; }
    }

    public string Effect
    {
        get { return this.effect; }
        set { this.effect = value; }
    }

    public string Status
    {
        get { return this.status; }
        set { this.status = value; }
    }

    public ConditionNode Expression
    {
        get { return this.expression; }
        set { this.expression = value; }
    }

    public List<bcp> RawProgram
    {
        get { return this.rawProgram; }
        set { this.rawProgram = value; }
    }
}

/// <summary>
/// Subclasses must implement OnValueChanged, and they get a settable Name that starts empty.
/// </summary>
public abstract class SettingsViewModelBase : ValueHolder<object>
{
    protected abstract void OnValueChanged(
        object value);

    protected string Name { get; set; } = string.Empty;
}

internal sealed class TweakViewModel : ObservableModel
{
    /// <summary>
    /// This semaphore is static with an initial and maximum count of 1. It is therefore one gate
    /// shared by every TweakViewModel, and only one holder can be inside it at a time.
    /// </summary>
    private static readonly System.Threading.SemaphoreSlim loadGate =
        new(1, 1);

    private readonly Func<bool> canApply;

    /// <summary>
    /// A delegate supplied from outside that maps a RegistryTweak2 to a three-part result of a
    /// bool, a string and a bool.
    /// </summary>
    private readonly
    Func<RegistryTweak2, System.ValueTuple<bool, string, bool>>
    valueReader;

    private List<FontOptionItem>? values;
    private FontOptionItem selectedValue;
    private bool isLoaded;
    private string currentValue = "";
    private bool isEnabled = true;
    private int loadVersion;
    internal RegistryTweak2 currentEntryBacking;

    public string CurrentValueText { get; }

    public Visibility CurrentValueVisibility { get; }

    public IEnumerable<FontOptionItem> DisplayValues { get; }

    public string TweakType { get; }
    public string Path { get; }

    public string Key { get; }

    public FontFamily MyFontFamily { get; }

    public List<FontOptionItem> Values { get; }

    public string Type { get; }

    public string RegType { get; }
}

/// <summary>
/// As a record, ProgramInstall gets value-based equality over its instance fields. Two instances
/// with equal key, names, location and items compare equal even when they are distinct objects.
/// </summary>
[Frozen]
internal sealed record ProgramInstall : atw
{
    private readonly hty key;
    private readonly string displayName;
    private readonly CompositeKey installLocation;

    /// <summary>
    /// Starts as an empty array, so the list is never null unless it is assigned elsewhere.
    /// </summary>
    private readonly IReadOnlyList<string> items =
        Array.Empty<string>();

    public string DisplayName { get; init; } = "";

    public CompositeKey InstallLocation { get; init; }
}

internal sealed class ClockDivider
{
    private readonly uint number = 0u;
    private readonly uint first;
    private readonly uint second;
    private readonly uint third;
    private readonly uint fourth;
    private readonly uint fifth;

    /// <summary>
    /// Number can only be given in an object initializer and is 0 when none is supplied.
    /// </summary>
    public uint Number
    {
        get { return this.number; }
        init { this.number = value; }
    }
}

/// <summary>
/// Holds three priority settings as strings, each starting empty.
/// </summary>
public sealed class PriorityProfile : ObservableModel
{
    private string cpuPriority = "";

    private string ioPriority = "";

    private string pagePriority = "";

    public string CpuPriority
    {
        get { return this.cpuPriority; }
        set { this.cpuPriority = value; }
    }

    public string IoPriority
    {
        get { return this.ioPriority; }
        set { this.ioPriority = value; }
    }

    public string PagePriority
    {
        get { return this.pagePriority; }
        set { this.pagePriority = value; }
    }
}

internal sealed class ResumeState
{
    private readonly bool canResume;

    private readonly string reason =
        "no registered crash-safe resumer";

    /// <summary>
    /// CanResume is false unless an object initializer sets it to true.
    /// </summary>
    public bool CanResume
    {
        get { return this.canResume; }
        init { this.canResume = value; }
    }
}

internal sealed class RecommendationSet
{
    private readonly
    ll source;
    private readonly string name;
    private readonly IReadOnlyList<NamedEntry> entries;
    private readonly uint count;
    private readonly IReadOnlyList<ekw> items;

    private readonly
    FeatureState
    recommendation;

    public
    FeatureState
    Recommendation { get; }
}

/// <summary>
/// Allowed on classes, constructors and methods. Inherited = false means a lookup that asks for
/// inherited attributes on a derived class does not find it. Because AllowMultiple is left at its
/// default, a target can carry the attribute at most once.
/// </summary>
[AttributeUsage(
    AttributeTargets.Class
    | AttributeTargets.Constructor
    | AttributeTargets.Method,
    Inherited = false)]
internal sealed class ObsoleteNoticeAttribute : Attribute
{
    private readonly string message;
    private string details;

    /// <summary>
    /// The message is stored both in the private field and in the read-only Message property.
    /// </summary>
    public ObsoleteNoticeAttribute(string message)
    {
        this.message = message;
        Message = message;
    }

    public string Message { get; }

    /// <summary>
    /// An optional named argument, for example [ObsoleteNotice("text", Details = "more")].
    /// </summary>
    public string Details
    {
        get;
        set;
    }
}

[Frozen]
internal sealed class CaseInsensitiveHashComparer : IEqualityComparer<hty>
{
    private static CaseInsensitiveHashComparer instance;
    private readonly System.StringComparison comparison;

    /// <summary>
    /// The instance is created on first access through ??=, and later reads return that same
    /// object.
    /// </summary>
    public static CaseInsensitiveHashComparer Instance
    {
        get
        {
            return CaseInsensitiveHashComparer.instance
                ??= new CaseInsensitiveHashComparer();
        }
    }

    /// <summary>
    /// Compares the Value strings using the stored comparison. A null item is treated as a null
    /// Value, so two nulls are equal while a null and a non-null are not.
    /// </summary>
    public bool Equals(hty x, hty y) => string.Equals(x?.Value, y?.Value, comparison);

    /// <summary>
    /// A null item or a null Value hashes to 0. Any other Value is hashed by the StringComparer for
    /// the same comparison that Equals uses, so items that Equals treats as equal always get equal
    /// hashes.
    /// </summary>
    public int GetHashCode(hty obj) => obj?.Value == null ? 0 : System.StringComparer.FromComparison(comparison).GetHashCode(obj.Value);
}

/// <summary>
/// One ping measurement: the ping value, send and receive timestamps as longs, and whether the
/// attempt succeeded.
/// </summary>
public sealed class PingSample
{
    private double ping;
    private long sendTime;
    private long receiveTime;
    private bool success;

    public double Ping
    {
        get { return this.ping; }
        set { this.ping = value; }
    }

    public long SendTime
    {
        get { return this.sendTime; }
        set { this.sendTime = value; }
    }

    public long ReceiveTime
    {
        get { return this.receiveTime; }
        set { this.receiveTime = value; }
    }

    public bool Success
    {
        get { return this.success; }
        set { this.success = value; }
    }
}

public sealed class UriRankEntry
{
    private string uri = "";

    private long rank;

    /// <summary>
    /// The SerializedName attributes fix the serialized keys as "Uri" and "Rank", whatever the
    /// property names become.
    /// </summary>
    [SerializedName("Uri")]
    public string Uri
    {
        get;
        set;
    }

    [SerializedName("Rank")]
    public long Rank
    {
        get;
        set;
    }
}

/// <summary>
/// Two latency samples plus counters of matched, correlated-valid and incomplete items, serialized
/// under snake_case names. Status reads "collector_did_not_run" until something assigns it.
/// </summary>
internal sealed class LatencyReport2
{
    private LatencySample baseline;
    private LatencySample loaded;

    private string status =
        "collector_did_not_run";

    private long matched;
    private long correlatedValid;
    private long incomplete;

    [SerializedName("latency_baseline")]
    public
    LatencySample Baseline
    {
        // When no baseline is stored, the getter returns a fresh LatencySample without keeping it.
        // Each read then yields a new object, and changes made to that object are not kept in the
        // report.
        get
        {
            return this.baseline ?? new LatencySample();
        }

        set
        {
            this.baseline = value;
        }
    }

    [SerializedName("latency_loaded")]
    public
    LatencySample Loaded
    {
        // Behaves like Baseline: an unset value yields a new, unstored LatencySample on every
        // read.
        get
        {
            return this.loaded ?? new LatencySample();
        }

        set
        {
            this.loaded = value;
        }
    }

    [SerializedName("status")]
    public string Status
    {
        get { return this.status; }
        set { this.status = value; }
    }

    [SerializedName("matched")]
    public long Matched
    {
        get { return this.matched; }
        set { this.matched = value; }
    }

    [SerializedName("correlated_valid")]
    public long CorrelatedValid
    {
        get { return this.correlatedValid; }
        set { this.correlatedValid = value; }
    }

    [SerializedName("incomplete")]
    public long Incomplete
    {
        get { return this.incomplete; }
        set { this.incomplete = value; }
    }
}

internal sealed class CommentNode : XmlObjectWrapper
{
    private System.Xml.Linq.XComment Text
    {
        get
        {
            // The wrapped object is cast to XComment. A non-comment object throws
            // InvalidCastException, while null passes the cast; the ! only silences the nullable
            // warning.
            object source = this.bfdf;

            return ((System.Xml.Linq.XComment?)source)!;
        }
    }
}

public struct ExecutableInfo2
{
    private string name;
    private string label;
    private string executablePath;

    public string ExecutablePath
    {
        // The readonly getter promises not to modify the struct, so it can be read from a readonly
        // instance without a defensive copy.
        readonly get { return this.executablePath; }
        set { this.executablePath = value; }
    }
}

/// <summary>
/// Describes a file by path, size and SHA-256 text, serialized under the lowercase keys "path",
/// "size" and "sha256"; the strings start empty and the size starts at 0.
/// </summary>
internal sealed class FileFingerprint
{
    private string path = "";
    private long size;
    private string sha256 = "";

    [SerializedName("path")]
    public string Path
    {
        get { return this.path; }
        set { this.path = value; }
    }

    [SerializedName("size")]
    public long Size
    {
        get { return this.size; }
        set { this.size = value; }
    }

    [SerializedName("sha256")]
    public string Sha256
    {
        get { return this.sha256; }
        set { this.sha256 = value; }
    }
}

internal static class SettingCatalog
{
    private static readonly object syncRoot = new();

    private static
    IReadOnlyList<SettingEntry>?
    settings;

    internal static string profileNameValue = string.Empty;

    public static IReadOnlyList<SettingEntry> Settings
    {
        // Returns an empty array while nothing is stored, so callers never receive null from
        // Settings.
        get { return settings ?? Array.Empty<SettingEntry>(); }
    }

    /// <summary>
    /// A named profile that owns its own list of setting entries, which starts empty for each
    /// instance.
    /// </summary>
    internal sealed class SettingProfile
    {
        private string profileName = "";
        private List<SettingEntry> settings = new();

        public string ProfileName
        {
            get { return this.profileName; }
            set { this.profileName = value; }
        }

        public List<SettingEntry> Settings
        {
            get { return this.settings; }
            set { this.settings = value; }
        }
    }

    /// <summary>
    /// One setting: a numeric id, its name, its group and its value kept as text.
    /// </summary>
    internal sealed class SettingEntry
    {
        private uint settingId;
        private string settingName = "";
        private string groupName = "";
        private string valueText = "";

        public uint SettingId
        {
            get { return this.settingId; }
            set { this.settingId = value; }
        }

        public string SettingName
        {
            get { return this.settingName; }
            set { this.settingName = value; }
        }

        public string GroupName
        {
            get { return this.groupName; }
            set { this.groupName = value; }
        }

        public string ValueText
        {
            get { return this.valueText; }
            set { this.valueText = value; }
        }
    }
}

internal sealed class AudioEndpointViewModel : ObservableModel
{

    private static readonly TimeSpan refreshDebounce = TimeSpan.FromMilliseconds(300.0);
    private readonly System.Threading.SemaphoreSlim refreshGate = new(1, 1);
    private readonly object syncRoot = new();
    private readonly Dictionary<string, DateTime> recentChanges = new(StringComparer.Ordinal);
    private int refreshVersion;
    private bool loaded;
    private bool refreshing;
    /// <summary>
    /// Starts true, so by default the visible lists leave out endpoints whose IsDisabledForFilter
    /// is set.
    /// </summary>
    private bool hideUnavailable = true;
    /// <summary>
    /// Guards the watcher subscription in Refresh so that the EndpointChanged handler is attached
    /// only once.
    /// </summary>
    private bool subscribed;
    private string errorText = "";
    private readonly ObservableCollection<AudioEndpointViewModel2> outputEndpoints = new();
    private readonly ObservableCollection<AudioEndpointViewModel2> inputEndpoints = new();
    private readonly ICommand refreshCommand;
    private readonly ICommand defaultCommand;
    private readonly ICommand optimalCommand;
    private readonly ICommand maximumCommand;

    /// <summary>
    /// The endpoints of the shared endpoint watcher; a change it reports refreshes the lists.
    /// Default turns the system effects on, optimal turns them off, maximum also sets the volume to
    /// 100 %; each unmutes.
    /// </summary>
    public AudioEndpointViewModel()
    {
        // Each command ignores its parameter. Default calls ApplyPreset(true, null) and Optimal
        // calls ApplyPreset(false, null); Maximum passes 1f, the full-scale value later given to
        // SetVolume.
        refreshCommand = new RelayCommand(_ => Refresh());
        defaultCommand = new RelayCommand(_ => ApplyPreset(true, null));
        optimalCommand = new RelayCommand(_ => ApplyPreset(false, null));
        maximumCommand = new RelayCommand(_ => ApplyPreset(false, 1f));
    }

    public ObservableCollection<AudioEndpointViewModel2> OutputEndpoints => outputEndpoints;
    public ObservableCollection<AudioEndpointViewModel2> InputEndpoints => inputEndpoints;
    /// <summary>
    /// Filters the list and copies it with ToList, so each read returns a new snapshot. For
    /// example, with three outputs of which one is flagged, the list holds two while hiding is on
    /// and all three while it is off.
    /// </summary>
    public IEnumerable<AudioEndpointViewModel2> VisibleOutputEndpoints => outputEndpoints.Where(e => !hideUnavailable || !e.IsDisabledForFilter).ToList();
    public IEnumerable<AudioEndpointViewModel2> VisibleInputEndpoints => inputEndpoints.Where(e => !hideUnavailable || !e.IsDisabledForFilter).ToList();
    public ICommand RefreshCommand => refreshCommand;
    public ICommand DefaultCommand => defaultCommand;
    public ICommand OptimalCommand => optimalCommand;
    public ICommand MaximumCommand => maximumCommand;
    public bool HideUnavailableEndpoints
    {
        get => hideUnavailable;
        // The visible lists are computed and have no storage of their own. The setter therefore
        // announces both of them after storing the flag, and it does so even when the value did
        // not change.
        set
        {
            SetProperty(ref hideUnavailable, value);
            OnPropertyChanged(nameof(VisibleOutputEndpoints));
            OnPropertyChanged(nameof(VisibleInputEndpoints));
        }
    }
    public string HideUnavailableStatusText { get; }
    public SolidColorBrush HideUnavailableStatusColor { get; }
    public Style HideUnavailableCheckBoxStyle { get; }
    public bool IsLoading { get; private set; }
    /// <summary>
    /// LoadingVisibility and EndpointListsVisibility are always opposites, so exactly one of them
    /// is visible.
    /// </summary>
    public Visibility LoadingVisibility => IsLoading ? Visibility.Visible : Visibility.Collapsed;
    public Visibility EndpointListsVisibility => IsLoading ? Visibility.Collapsed : Visibility.Visible;
    public bool IsRefreshing { get; private set; }
    /// <summary>
    /// Derived from the collection counts. Refresh raises these notifications once the lists are
    /// rebuilt.
    /// </summary>
    public Visibility OutputEmptyVisibility => outputEndpoints.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility InputEmptyVisibility => inputEndpoints.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    public string ErrorText
    {
        get => errorText;
        private set
        {
            SetProperty(ref errorText, value);
            OnPropertyChanged(nameof(ErrorVisibility));
        }
    }
    /// <summary>
    /// Visible only while ErrorText is non-empty. The ErrorText setter raises this notification
    /// along with its own.
    /// </summary>
    public Visibility ErrorVisibility => string.IsNullOrEmpty(ErrorText) ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Lists the endpoints again; where the machine's audio can't be reached (no Windows audio), the
    /// error shows in ErrorText.
    /// </summary>
    private void Refresh()
    {
        // Both lists are cleared before anything else. If enumeration then throws, they keep only
        // the endpoints added before the failure.
        outputEndpoints.Clear();
        inputEndpoints.Clear();
        try
        {
            if (!subscribed)
            {
                subscribed = true;
                // BeginInvoke queues Refresh on the application's dispatcher rather than running
                // it on the thread that raised the event. The flag is set first, so a later
                // Refresh never attaches a second handler.
                AudioEndpointWatcher.Instance.EndpointChanged += (_, _) => Application.Current.Dispatcher.BeginInvoke(new Action(Refresh));
            }
            // Endpoints with the Capture flow go to the input list and all others go to the output
            // list. Each wrapper receives MakeCurrent as its callback.
            foreach (PIManagerX.Audio.AudioEndpointInfo endpoint in AudioEndpointWatcher.Instance.Manager.GetEndpoints(PIManagerX.Audio.AudioDataFlow.All))
                (endpoint.Flow == PIManagerX.Audio.AudioDataFlow.Capture ? inputEndpoints : outputEndpoints).Add(new AudioEndpointViewModel2(endpoint, MakeCurrent));
            // The message appears only when both lists are empty. For example, two outputs and no
            // inputs gives 2 + 0 = 2, so ErrorText is cleared.
            ErrorText = outputEndpoints.Count + inputEndpoints.Count == 0 ? "This machine reports no audio endpoints." : "";
        }
        catch (Exception ex)
        {
            ErrorText = ex.Message;
        }
        // This runs on both the success path and the failure path, so the bindings always see the
        // rebuilt or partly rebuilt lists.
        loaded = true;
        foreach (string name in new[] { nameof(VisibleOutputEndpoints), nameof(VisibleInputEndpoints), nameof(OutputEmptyVisibility), nameof(InputEmptyVisibility) })
            OnPropertyChanged(name);
    }

    /// <summary>
    /// Makes the endpoint the default for the console, multimedia and communications roles
    /// together, combined as one flag value, and then refreshes through Change.
    /// </summary>
    private void MakeCurrent(AudioEndpointViewModel2 endpoint) => Change(() => AudioEndpointWatcher.Instance.Manager.SetDefaultEndpoint(endpoint.Id, PIManagerX.Audio.AudioDefaultRole.Console | PIManagerX.Audio.AudioDefaultRole.Multimedia | PIManagerX.Audio.AudioDefaultRole.Communications));

    private void ApplyPreset(bool systemEffects, float? volume) => Change(() =>
    {
        // Takes the endpoints without IsDisabledForFilter, whatever HideUnavailableEndpoints is
        // set to. The list is copied first because the Refresh inside Change later clears the
        // collections.
        List<AudioEndpointViewModel2> endpoints = outputEndpoints.Concat(inputEndpoints).Where(e => !e.IsDisabledForFilter).ToList();
        // Every endpoint is unmuted, and given a volume when one is supplied, before any
        // system-effects change is made.
        foreach (AudioEndpointViewModel2 endpoint in endpoints)
        {
            AudioEndpointWatcher.Instance.Manager.SetMute(endpoint.Id, false);
            // A null volume leaves each endpoint's volume as it was.
            if (volume != null)
                AudioEndpointWatcher.Instance.Manager.SetVolume(endpoint.Id, volume.Value);
        }
        foreach (AudioEndpointViewModel2 endpoint in endpoints)
            AudioEndpointWatcher.Instance.Manager.SetSystemEffects(endpoint.Id, systemEffects);
    });

    /// <summary>
    /// Runs the change and then reloads the lists. If the change throws partway through, the reload
    /// is skipped, the steps already applied stay in effect and the exception message goes to
    /// ErrorText; Refresh handles its own enumeration errors.
    /// </summary>
    private void Change(Action change)
    {
        try
        {
            change();
            Refresh();
        }
        catch (Exception ex)
        {
            ErrorText = ex.Message;
        }
    }
}

internal sealed class ProfileGroupingHelper : IKeyValidator
{
    /// <summary>
    /// A private nested holder whose Value can only be read.
    /// </summary>
    private sealed class GroupedValue
    {
        private readonly bool flag;

        private readonly string value;

        public string Value
        {
            get { return this.value; }
        }
    }
}
