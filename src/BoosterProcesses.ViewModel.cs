/*
 * Holds view models and data records for a system tool: a row for an installed app read from a
 * registry uninstall key, a parsed console config file, a driver setting row, a XAML rectangle
 * geometry, and many property holders, some with serialized key names. InstalledAppRow does the
 * most work. Its constructor reads the key's values and builds detail groups of folders, links,
 * services and processes that lie under the install folder, then wires its commands. Ending
 * processes runs on a worker thread. After the await, the Processes group and memory total are
 * rebuilt from a fresh process list. Most other types are property bags with no logic of their
 * own.
 */
using LibreHardwareMonitor.Hardware;
using Material.Icons;
using PIManagerX.Audio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

/// <summary>
/// One row of the installed-apps list. Only the constructor, AddGroup, ShowProcesses and
/// TerminateAllProcesses carry logic; the rest are properties the view binds to.
/// </summary>
internal sealed class InstalledAppRow : ObservableModel
{
    private static readonly SemaphoreSlim iconLoadGate;
    private static readonly object iconCacheLock;
    private static readonly Dictionary<string, BitmapSource> iconCache;
    private static readonly Dictionary<string, bool> iconPending;
    private readonly ItemCollections collections;
    private readonly FilterCatalog filterCatalog;
    private readonly bool tweakerModeEnabled;
    private readonly Action<InstalledAppRow> changedCallback;
    private readonly IReadOnlyList<string> cleanupTargets;
    private bool toDelete;
    private bool sourcesEnabled;
    private bool sourcesDisabled;
    private ScanResult sortMode;
    private bool isTerminating;
    private bool hasRunningProcesses;

    private BitmapSource icon;
    private bool iconRequested;
    private TweakViewModel2 tweak;
    private readonly ObservableCollection<CategoryGroup> groups;
    private readonly RelayCommand terminateAllProcessesCommand;

    /// <summary>
    /// The app of an uninstall key, with its folders and links, and the services and processes
    /// whose files lie in its install folder.
    /// </summary>
    public InstalledAppRow(RegistryKey key, IReadOnlyList<ServiceRowViewModel> services, IReadOnlyList<(int Id, string Name, string Path, long Memory)> processes)
    {
        // Key is the last segment of the registry path, so a key named ...\Uninstall\Foo gives
        // Foo. With no backslash, LastIndexOf gives -1 and the whole name is used.
        Key = key.Name.Substring(key.Name.LastIndexOf('\\') + 1);
        RegistryPath = key.Name;
        DisplayName = key.GetValue("DisplayName") as string;
        Publisher = key.GetValue("Publisher") as string;
        Version = key.GetValue("DisplayVersion") as string;
        // Spaces are trimmed first and quotes second, so a value of " \"C:\Apps\Foo\" " becomes
        // C:\Apps\Foo. A missing or non-string value stays null.
        InstallLocation = (key.GetValue("InstallLocation") as string)?.Trim().Trim('"');
        UninstallSource = key.GetValue("UninstallString") as string;
        // Uninstall is offered only when the key has a non-empty UninstallString.
        CanUninstall = !string.IsNullOrEmpty(UninstallSource);
        // Groups and groups are the same collection. AddGroup and ShowProcesses change it in
        // place, so bindings to Groups see each change.
        Groups = groups = new ObservableCollection<CategoryGroup>();
        // AddGroup keeps only items with a path. An app with no install location still gets a
        // Folders group, because the registry key path is always set.
        AddGroup("Folders", new PathDetailsViewModel("Install location", InstallLocation, PathTargetKind.File), new PathDetailsViewModel("Registry key", RegistryPath, PathTargetKind.None));
        // Three optional link values are read. Missing ones are dropped by AddGroup, and no Links
        // group appears when all three are absent.
        AddGroup("Links", new[] { ("About", "URLInfoAbout"), ("Help", "HelpLink"), ("Updates", "URLUpdateInfo") }
            .Select(link => new PathDetailsViewModel(link.Item1, key.GetValue(link.Item2) as string, PathTargetKind.Url)).ToArray());
        // A service belongs to the app when IsInFolder matches its executable path against the
        // install folder. What IsInFolder does with a null install location decides whether apps
        // without one list any services.
        AddGroup("Services", services.Where(service => AppListViewModel.IsInFolder(service.ExecutablePath, InstallLocation))
            .Select(service => new PathDetailsViewModel(service.DisplayName, service.ExecutablePath, PathTargetKind.File)).ToArray());
        // Must run after groups is created, because it adds a group and also sets MemoryText and
        // HasRunningProcesses. On first build the Processes group lands after Services.
        ShowProcesses(processes);
        PublisherVisibility = string.IsNullOrEmpty(Publisher) ? Visibility.Collapsed : Visibility.Visible;
        VersionVisibility = string.IsNullOrEmpty(Version) ? Visibility.Collapsed : Visibility.Visible;
        InstallLocationVisibility = string.IsNullOrEmpty(InstallLocation) ? Visibility.Collapsed : Visibility.Visible;
        RegistryPathVisibility = Visibility.Visible;
        // InstallLocation is read-only, so the command always opens the folder fixed at
        // construction.
        OpenInstallLocationCommand = new RelayCommand(() => PathDetailsViewModel.Open(InstallLocation, PathTargetKind.File));
        // CanExecute reports false while IsTerminating is set, so a second pass can't be started
        // over a running one.
        TerminateAllProcessesCommand = terminateAllProcessesCommand = new RelayCommand(_ => TerminateAllProcesses(), _ => !IsTerminating);
    }

    /// <summary>
    /// A group of the details, where it has an item with a path.
    /// </summary>
    private void AddGroup(string title, params PathDetailsViewModel[] items)
    {
        // Items with a null or empty PathText are skipped twice. The Any check drops the whole
        // group when none has a path, and the Where keeps only those that do. For example, Links
        // with About set and Help and Updates missing gives a one-item group.
        if (items.Any(item => !string.IsNullOrEmpty(item.PathText)))
        {
            groups.Add(new CategoryGroup(title, items.Where(item => !string.IsNullOrEmpty(item.PathText))));
        }
    }

    private void ShowProcesses(IReadOnlyList<(int Id, string Name, string Path, long Memory)> processes)
    {
        // Keeps only processes under the install folder. ToList lets the count and the sum below
        // use one snapshot.
        List<(int Id, string Name, string Path, long Memory)> own = processes.Where(process => AppListViewModel.IsInFolder(process.Path, InstallLocation)).ToList();
        // Removes any earlier Processes group so repeated calls don't stack groups. When none
        // exists, FirstOrDefault gives null and Remove returns false without changing the
        // collection.
        groups.Remove(groups.FirstOrDefault(group => group.Title == "Processes"));
        // Each entry is labelled with name and id, such as "app (4120)". AddGroup drops processes
        // with no path, and drops the group when none remain.
        AddGroup("Processes", own.Select(process => new PathDetailsViewModel($"{process.Name} ({process.Id})", process.Path, PathTargetKind.File)).ToArray());
        // Memory values are summed and shown in mebibytes with at most one decimal: 157286400 in
        // total gives "150 MB" and 1572864 gives "1.5 MB". With no processes the text is empty.
        MemoryText = own.Count > 0 ? $"{own.Sum(process => process.Memory) / 1048576.0:0.#} MB" : "";
        // MemoryText has a plain setter, so its change is raised by hand here.
        OnPropertyChanged(nameof(MemoryText));
        // The setter also raises TerminateAllProcessesVisibility when the value changes, which
        // shows or hides the button.
        HasRunningProcesses = own.Count > 0;
    }

    /// <summary>
    /// Ends every process whose file lies in the install folder, then shows those that are left.
    /// </summary>
    private async void TerminateAllProcesses()
    {
        // Set before any work so the command reports it can't run while this pass is in flight.
        IsTerminating = true;
        List<(int Id, string Name, string Path, long Memory)> left = await Task.Run(() =>
        {
            // A fresh process list is read rather than the one shown, so processes started since
            // the last refresh are ended too.
            foreach ((int Id, string Name, string Path, long Memory) process in AppListViewModel.ReadProcesses().Where(process => AppListViewModel.IsInFolder(process.Path, InstallLocation)))
            {
                // A process that has already exited, can't be opened or refuses to end throws one
                // of the caught types. It is skipped so the rest are still tried.
                try
                {
                    using Process running = Process.GetProcessById(process.Id);
                    // Kill ends this process only, not its child tree. The wait is capped at five
                    // seconds per process, so each stuck process adds at most that much to the
                    // pass.
                    running.Kill();
                    running.WaitForExit(5000);
                }
                catch (Exception e) when (e is ArgumentException or InvalidOperationException or Win32Exception)
                {
                }
            }
            // The list read after the kills is what gets shown, so processes that survived stay
            // listed.
            return AppListViewModel.ReadProcesses();
        });
        // Runs after the await and rebuilds the Processes group, MemoryText and
        // HasRunningProcesses from the remaining processes.
        ShowProcesses(left);
        // Cleared last, so the command stays disabled until the refreshed list is shown.
        IsTerminating = false;
    }

    public string Key { get; }

    public string RowSignature { get; }

    public string DisplayName { get; }

    public string Publisher { get; }

    public string Version { get; }

    public string InstallLocation { get; }

    public string UninstallSource { get; }

    public string RegistryPath { get; }

    public string MemoryText { get; private set; }

    public string CpuCyclesText { get; }

    public string OpenPortsText { get; }

    public bool CanUninstall { get; }

    public bool IsTweakerModeEnabled { get; }

    public bool HasCleanupTargets { get; }

    public bool IsWidgetsGroup { get; }

    public bool IsWebView2Runtime { get; }

    public bool CanDelete { get; }

    public bool CanToggleSources { get; }

    public bool IsSavedDisabled { get; }

    public string UninstallToolTip { get; }

    public string SourcesToolTip { get; }

    public string WarningText { get; }

    public MaterialIconKind WarningIcon { get; }

    public SolidColorBrush WarningBrush { get; }

    public Visibility WarningVisibility { get; }

    public ObservableCollection<CategoryGroup> Groups { get; }

    public RelayCommand OpenInstallLocationCommand { get; }

    public RelayCommand TerminateAllProcessesCommand { get; }

    public bool HasRunningProcesses
    {
        get => hasRunningProcesses;
        private set
        {
            if (SetProperty(ref hasRunningProcesses, value))
            {
                OnPropertyChanged(nameof(TerminateAllProcessesVisibility));
            }
        }
    }

    /// <summary>
    /// Derived from HasRunningProcesses. Its change is raised from that property's setter, not on
    /// its own.
    /// </summary>
    public Visibility TerminateAllProcessesVisibility => HasRunningProcesses ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Goes through SetProperty so bindings see the change; the terminate command's condition reads
    /// this value.
    /// </summary>
    public bool IsTerminating { get => isTerminating; private set => SetProperty(ref isTerminating, value); }

    public string StatusLabel { get; }

    public string StatusValue { get; }

    public string StatusSuffix { get; }

    public Visibility StatusLabelVisibility { get; }

    public Visibility StatusSuffixVisibility { get; }

    public Visibility MetricStatusVisibility { get; }

    public Visibility ActionStatusVisibility { get; }

    public Thickness StatusValueMargin { get; }

    public string ActionStatusText { get; }

    public SolidColorBrush ActionStatusBrush { get; }

    public SolidColorBrush StatusValueBrush { get; }

    public SolidColorBrush StatusTextBrush { get; }

    public bool HasSourceChanges { get; }

    public bool HasQueuedAction { get; }

    public BitmapSource Icon { get; private set; }

    public ScanResult SortMode { get; set; }

    public bool ToDelete { get; set; }

    public bool SourcesEnabled { get; set; }

    public Style SourcesCheckBoxStyle { get; }

    public bool SourcesDisabled { get; set; }

    public string DeleteButtonText { get; }

    public Visibility PublisherVisibility { get; }

    public Visibility VersionVisibility { get; }

    public Visibility InstallLocationVisibility { get; }

    public Visibility RegistryPathVisibility { get; }
}

/// <summary>
/// Holds three lists of plan steps and two flags for including mixed and heavy steps, with a
/// summary text for confirmation.
/// </summary>
internal sealed class CleanupPlan : ObservableModel
{
    private readonly Action changedCallback;
    private readonly Func<FrequencyRange> rangeProvider;
    private readonly int stepCount;
    private bool includeMixed;
    private bool includeHeavy;
    private readonly IReadOnlyList<PlanStep> search;
    private readonly IReadOnlyList<PlanStep> stress;
    private readonly IReadOnlyList<PlanStep> final;

    public bool IncludeMixed { get; set; }

    public bool IncludeHeavy { get; set; }

    public IReadOnlyList<PlanStep> Search { get; }

    public IReadOnlyList<PlanStep> Stress { get; }

    public IReadOnlyList<PlanStep> Final { get; }

    public string ConfirmationSummary { get; }
}

/// <summary>
/// First-run screen state: whether it is shown, whether to skip it later, and the command that
/// continues past it.
/// </summary>
internal sealed class WelcomeViewModel : ObservableModel
{
    private readonly Action continueCallback;
    private bool isVisible;
    private bool doNotShow;
    private readonly RelayCommand continueCommand;
    public RelayCommand ContinueCommand { get; }

    public bool IsVisible{get;set;}

    public bool DoNotShow{get; set;}
}

/// <summary>
/// Record of a package asset. Each SerializedName attribute gives the key its property is stored
/// under.
/// </summary>
internal sealed class PackageAsset
{
    private string name;
    private string sha256;
    private string contentEncoding;
    [SerializedName("name")]
    public string Name { get; set; }

    [SerializedName("sha256")]
    public string Sha256 { get; set; }

    [SerializedName("content_encoding")]
    public string ContentEncoding { get; set; }
}

internal sealed class ModelsViewModel : ObservableModel
{
    private App.Views.AdvancedOptionsPage page;

    public byte sortOrder;
    private ObservableCollection<BenchmarkModel> models;
    private BenchmarkModel choosen;

    private RelayCommand newTestCommand;
    public ObservableCollection<BenchmarkModel> Models { get; set; }

    public BenchmarkModel Choosen { get; set; }

    public RelayCommand NewTestCommand { get;}
}

/// <summary>
/// Only Values is public. It is init-only, so it is set when the object is created and fixed after.
/// </summary>
internal sealed class SensorValues
{
    private readonly PowerReadingSource source;
    private readonly IReadOnlyDictionary<CpuPowerLimitKind, float?> values;
    private readonly byte[] rawData;
    private readonly string text;
    public IReadOnlyDictionary<CpuPowerLimitKind, float?> Values { get; init; }
}

internal sealed class CodeSnippet
{
    private string language;
    private string content;
    private string color;

    public string Language { get; set; }

    public string Content { get; set; }

    public string Color { get; set; }
}

/// <summary>
/// Only Reason is public and init-only, so a reason is fixed when the object is created.
/// </summary>
internal sealed class BlockReason
{
    private readonly bool isBlocked;
    private readonly string reason;
    private readonly string detail;
    private readonly int? code;
    private readonly string processName;
    private readonly string path;
    private readonly string hint;
    private readonly HardwareInfo hardware;
    private readonly ToolManifestEntry tool;
    public string Reason { get; init; }
}

/// <summary>
/// Carries a list of exclusion records and the text for the accept button, both set at creation.
/// </summary>
internal sealed class SourceSet
{
    private readonly ConfidenceLevel confidence;
    private readonly ConfidenceLevel stability;
    private readonly ConfidenceLevel safety;
    private readonly ConfidenceLevel benefit;
    private readonly IRecommendationSource recommendationSource;
    private readonly ParameterBounds bounds;
    private readonly FailureReason failureReason;
    private readonly DecisionReason decisionReason;
    private readonly TuningTarget target;
    private readonly TuningContext context;
    private readonly DateTimeOffset? createdAt;
    private readonly DateTimeOffset? expiresAt;
    private readonly IReadOnlyList<ExclusionRecord> sources;

    public IReadOnlyList<ExclusionRecord> Sources { get; init; }

    public string AcceptButtonText { get; init; }
}

/// <summary>
/// Node of a hardware tree whose children are sensor categories. IsLast can be set only from inside
/// the assembly.
/// </summary>
internal sealed class HardwareNode : ObservableModel
{
    private readonly Dictionary<SensorType, HardwareGroup> categoryMap;
    private readonly Action<HardwareNode, bool> selectionChanged;
    private readonly Action<HardwareNode> expansionChanged;
    private bool isSelected;
    private bool isExpanded;
    private readonly string id;
    private readonly string name;
    private readonly string hardwareType;
    private readonly string propertiesText;
    private readonly string report;
    private readonly string badge;
    private readonly Brush accentBrush;
    private readonly ObservableCollection<HardwareGroup> categories;

    public string Id { get; }

    public string Name { get; }

    public string HardwareType { get; }

    public string PropertiesText { get; }

    public string Report { get; }

    public bool HasProperties { get; }

    public bool HasReport { get; }

    public string Badge { get; }

    public Brush AccentBrush { get; }

    public ObservableCollection<HardwareGroup> Categories { get; }

    public IEnumerable<HardwareGroup> ConfigureCategories { get; }

    public bool IsLast{get;internal set;}

    public bool HasVisibleCategories{get;}

    public bool IsSelected { get; set; }

    public bool IsExpanded { get; set; }
}

/// <summary>
/// Record pairing a version string with an integer value, each under its serialized key.
/// </summary>
internal sealed class ConfigEntry3
{
    private string version;
    private int value;
    [SerializedName("version")]
    public string Version { get; set; }

    [SerializedName("value")]
    public int Value { get; set; }
}

public sealed class FileDocument : ObservableModel
{
    /// <summary>
    /// Public and mutable. The constructor fills it with one entry per command line in file order,
    /// keeping duplicates.
    /// </summary>
    public List<NameValuePair2> entries;

    private string filePath;
    private Encoding encoding;

    public string FilePath { get; private set; }

    public Encoding Encoding { get; set; }

    /// <summary>
    /// The console commands of a config file (such as autoexec.cfg), one "name value" a line;
    /// comments (//) and blank lines are left out. No file reads as no commands.
    /// </summary>
    public FileDocument(string path)
    {
        FilePath = path;
        // Set before reading, so the file is read as UTF-8. A byte order mark in the file still
        // takes precedence.
        Encoding = Encoding.UTF8;
        entries = new List<NameValuePair2>();
        // A missing file yields an empty list instead of an exception. Other read errors still
        // throw.
        foreach (string line in System.IO.File.Exists(path) ? System.IO.File.ReadAllLines(path, Encoding) : Array.Empty<string>())
        {
            // Text from the first // onward is dropped wherever it occurs on the line. Lines left
            // empty add no entry.
            string command = line.Split("//")[0].Trim();
            if (command.Length > 0)
            {
                // Splitting on whitespace into at most two parts keeps the rest of the line as one
                // value. "sensitivity 2.5" gives Name sensitivity and Value 2.5. name "Player One"
                // gives Value Player One once the outer quotes are trimmed. A lone name gives an
                // empty Value.
                string[] parts = command.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                entries.Add(new NameValuePair2 { Name = parts[0], Value = parts.Length > 1 ? parts[1].Trim('"') : "" });
            }
        }
    }
}

/// <summary>
/// Snapshot of an audio endpoint. Volume, mute and effects state are nullable, so each may be
/// absent.
/// </summary>
internal sealed class AudioEndpointInfo2
{
    private string endpointId;
    private string friendlyName;
    private AudioDataFlow flow;
    private AudioEndpointState state;
    private AudioDefaultRole defaultRoles;
    private AudioFormatInfo deviceFormat;
    private float? volumeScalar;
    private bool? muted;
    private bool? systemEffectsEnabled;

    public string EndpointId { get; set; }

    public string FriendlyName { get; set; }

    public AudioDataFlow Flow { get; set; }
    public AudioEndpointState State { get; set; }

    public AudioDefaultRole DefaultRoles { get; set; }

    public AudioFormatInfo DeviceFormat { get; set; }

    public float? VolumeScalar { get; set; }

    public bool? Muted { get; set; }

    public bool? SystemEffectsEnabled { get; set; }
}

/// <summary>
/// Benchmark figures, each nullable so a metric can be absent. Each SerializedName attribute gives
/// the key its property is stored under.
/// </summary>
internal sealed class BenchmarkResults
{
    private double? cpuThroughputFps;
    private double? gpuGeometryThroughputFps;
    private double? gpuShaderThroughputFps;
    private double? gpuComputeThroughputFps;
    private double? combinedThroughputFps;
    private double? coreBaselineP50Ms;
    private double? coreBaselineP95Ms;
    private double? coreBaselineP99Ms;
    private double? coreLoadedP50Ms;
    private double? coreLoadedP95Ms;
    private double? coreLoadedP99Ms;
    private double? cpuFrameP50Ms;
    private double? cpuFrameP99Ms;
    private double? gpuShaderFrameP50Ms;
    private double? gpuShaderFrameP99Ms;
    private double? combinedFrameP50Ms;
    private double? combinedFrameP99Ms;
    [SerializedName("cpu_throughput_fps")]
    public double? CpuThroughputFps { get; set; }

    [SerializedName("gpu_geometry_throughput_fps")]
    public double? GpuGeometryThroughputFps { get; set; }

    [SerializedName("gpu_shader_throughput_fps")]
    public double? GpuShaderThroughputFps { get; set; }

    [SerializedName("gpu_compute_throughput_fps")]
    public double? GpuComputeThroughputFps { get; set; }

    [SerializedName("combined_throughput_fps")]
    public double? CombinedThroughputFps { get; set; }

    [SerializedName("core_baseline_p50_ms")]
    public double? CoreBaselineP50Ms { get; set; }

    [SerializedName("core_baseline_p95_ms")]
    public double? CoreBaselineP95Ms { get; set; }

    [SerializedName("core_baseline_p99_ms")]
    public double? CoreBaselineP99Ms { get; set; }

    [SerializedName("core_loaded_p50_ms")]
    public double? CoreLoadedP50Ms { get; set; }

    [SerializedName("core_loaded_p95_ms")]
    public double? CoreLoadedP95Ms { get; set; }

    [SerializedName("core_loaded_p99_ms")]
    public double? CoreLoadedP99Ms { get; set; }

    [SerializedName("cpu_frame_p50_ms")]
    public double? CpuFrameP50Ms { get; set; }

    [SerializedName("cpu_frame_p99_ms")]
    public double? CpuFrameP99Ms { get; set; }

    [SerializedName("gpu_shader_frame_p50_ms")]
    public double? GpuShaderFrameP50Ms { get; set; }

    [SerializedName("gpu_shader_frame_p99_ms")]
    public double? GpuShaderFrameP99Ms { get; set; }

    [SerializedName("combined_frame_p50_ms")]
    public double? CombinedFrameP50Ms { get; set; }

    [SerializedName("combined_frame_p99_ms")]
    public double? CombinedFrameP99Ms { get; set; }
}

/// <summary>
/// XAML markup extension that yields a rectangle geometry where a Geometry is expected.
/// </summary>
[MarkupExtensionReturnType(typeof(Geometry))]
public sealed class GeometryExtension : MarkupExtension
{
    private double width;
    private double height;
    private double x;
    private double y;
    private double radiusX;
    private double radiusY;

    public double Width { get; set; }

    public double Height { get; set; }

    /// <summary>
    /// Builds a new geometry on each use, sized Width by Height. The x and y offset and the radiusX
    /// and radiusY corner radii come from the private fields.
    /// </summary>
    public override object ProvideValue(IServiceProvider serviceProvider) => new System.Windows.Media.RectangleGeometry(new System.Windows.Rect(x, y, Width, Height), radiusX, radiusY);
}

/// <summary>
/// Row for one driver setting, shown either as a list of choices or as a numeric text box.
/// </summary>
public sealed class ChoiceSetting : ObservableModel
{
    private static readonly uint[] numericSteps;

    private readonly List<uint> allowedValues;
    private bool isEdited;
    private string groupName;
    private string description;
    private List<IKeyValueStore> values;
    private bool isNumericInputSetting;
    private uint? numericMin;
    private uint? numericMax;
    private string numericInputText;
    private IKeyValueStore currentValue;

    public IKeyValueStore defaultChoice;
    private IKeyValueStore defaultValue;
    private SettingDefinition settingItem;
    private DriverSetting settingMeta;

    /// <summary>
    /// A driver setting's row: its values (none for a setting typed in as a number), the value now
    /// set and the driver's default.
    /// </summary>
    public ChoiceSetting(DriverSetting meta, List<IKeyValueStore> values, IKeyValueStore currentValue, IKeyValueStore defaultValue)
    {
        SettingMeta = meta;
        GroupName = meta.GroupName;
        Description = meta.UserFriendlyName;
        Values = values;
        // An empty value list marks a setting typed in as a number. This flag decides which of the
        // two visibility properties below shows its control.
        IsNumericInputSetting = values.Count == 0;
        CurrentValue = currentValue;
        DefaultValue = defaultValue;
        // currentValue and defaultValue are both read through ReadText here, so neither may be
        // null.
        NumericInputText = currentValue.ReadText();
        // Edited means the current text differs from the default's by ordinal comparison, so "1"
        // and "01" count as different.
        IsEdited = currentValue.ReadText() != defaultValue.ReadText();
    }

    public bool IsEdited { get; set; }

    public string GroupName { get; set; }

    public string Description { get; set; }

    public List<IKeyValueStore> Values { get; set; }

    public bool IsNumericInputSetting { get; private set; }

    /// <summary>
    /// Exactly one of the text box and combo box is visible for any setting.
    /// </summary>
    public Visibility NumericTextBoxVisibility => IsNumericInputSetting ? Visibility.Visible : Visibility.Collapsed;

    public Visibility NumericComboBoxVisibility => IsNumericInputSetting ? Visibility.Collapsed : Visibility.Visible;

    public IReadOnlyList<uint> AllowedNumericValues { get; }

    public uint? NumericMin { get; private set; }

    public uint? NumericMax { get; private set; }

    public string NumericToolTip { get; }

    public string NumericInputText { get; set; }

    public IKeyValueStore CurrentValue { get; set; }

    public IKeyValueStore DefaultValue { get; set; }

    public SettingDefinition SettingItem { get; set; }

    public DriverSetting SettingMeta { get; set; }
}

/// <summary>
/// Result of an operation: a message and whether a reboot is needed.
/// </summary>
public sealed class OperationResult4
{
    private bool requiresReboot;
    private bool succeeded;
    private string message;
    private IReadOnlyList<StatusMessage> messages;
    private IReadOnlyList<ConfigSource> sources;
    private string details;
    private string errorCode;

    public bool RequiresReboot{ get;set; } 

    public string Message{ get;set; }
}

/// <summary>
/// One logical processor in a core topology view, with its core and thread numbers and a chosen
/// flag.
/// </summary>
internal sealed class CoreTopologyItem : ObservableModel
{
    private DeviceAffinityViewModel owner;

    public int coreId;
    public int threadId;
    public bool isPhysical;
    public bool isHyperThreaded;
    private string topologyLabel;
    private bool isCcdTopology;
    public bool isHighlighted;

    public int Core { get; set; }

    public int Thread { get; set; }

    public bool IsECore { get; set; }

    public bool ShowCoreType { get; set; }

    public string TopologyLabel { get; set; }

    public bool IsCcdTopology { get; set; }

    public bool IsChosen { get; set; }
}

/// <summary>
/// Executable name and folder, held on top of CacheHolder.
/// </summary>
internal sealed class ExecutableInfo3 : CacheHolder
{
    private string exeName;
    public string ExeName { get; set; }

    public string ExeDir { get; set; }
}

/// <summary>
/// Price record whose properties map to the PascalCase keys in the attributes. ListPrice and Msrp
/// are whole numbers.
/// </summary>
public sealed class PriceInfo
{
    private string currencyCode;
    private bool isPiRequired;
    private long listPrice;
    private long msrp;
    private string taxType;
    private string wholesaleCurrencyCode;
    [SerializedName("CurrencyCode")]
    public string CurrencyCode { get; set; }

    [SerializedName("IsPIRequired")]
    public bool IsPiRequired { get; set; }

    [SerializedName("ListPrice")]
    public long ListPrice { get; set; }

    [SerializedName("MSRP")]
    public long Msrp { get; set; }

    [SerializedName("TaxType")]
    public string TaxType { get; set; }

    [SerializedName("WholesaleCurrencyCode")]
    public string WholesaleCurrencyCode { get; set; }
}

/// <summary>
/// Sensors of one type for one piece of hardware, identified by HardwareId together with
/// SensorType. IsLastVisible can be set only from inside the assembly.
/// </summary>
internal sealed class HardwareGroup : ObservableModel
{
    private readonly Action<HardwareGroup> selectedCallback;
    private readonly Action<HardwareGroup> expandedCallback;
    private bool isLastVisible;
    private bool isExpanded;
    private bool isSelected;
    private readonly string hardwareId;
    private readonly SensorType sensorType;
    private readonly string name;
    private readonly MaterialIconKind icon;
    private readonly Brush accentBrush;
    private readonly ObservableCollection<SensorItem2> sensors;

    public string HardwareId { get; }

    public SensorType SensorType { get; }

    public string Name { get; }

    public MaterialIconKind Icon { get; }

    public Brush AccentBrush { get; }

    public ObservableCollection<SensorItem2> Sensors { get; }

    public bool IsLastVisible{get;internal set;}

    public bool IsExpanded { get;set; }

    public bool IsSelected { get; set; }
}

/// <summary>
/// A path paired with a display label, both fixed at creation.
/// </summary>
internal sealed class PathLabel
{
    private readonly string path;
    private readonly string label;
    public string Path { get; init; }

    public string Label { get; init; }
}
