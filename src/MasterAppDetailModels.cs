/*
 * Declares data models, most of them passive holders whose properties only pass values to and from
 * backing fields, plus two classes that compute what they show. PageFileViewModel reads the
 * page-file registry setting and the ready fixed drives when it is built and on each refresh. It
 * turns them into text, brushes, flags and a disk list held in auto-properties, then raises one
 * change notification for all of them. Its enable command writes the Windows-managed setting and
 * refreshes. ComparisonRow formats two numbers and their percent change once, in its constructor.
 * Many of the other classes tag their properties with SerializedName keys and do no work of their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Tree node for a registry key: Values maps value names to entries and SubKeys maps subkey names
/// to nested nodes, so a whole key can be held recursively. A default Dictionary&lt;string, …&gt;
/// compares keys case-sensitively, while Windows registry names are case-insensitive, so a lookup
/// matches only the stored casing unless the assigned dictionaries were built with another
/// comparer.
/// </summary>
public sealed class RegistryKeyNode
{
    public Dictionary<string, RegistryValue> Values
    {
        get;
        set;
    }

    public Dictionary<string, RegistryKeyNode> SubKeys
    {
        get;
        set;
    }
}

/// <summary>
/// Groups cpu, gpu, memory and os parts plus a same_hardware_key value; each property passes
/// straight through to its field with no checks, so any of them may be null.
/// </summary>
internal sealed class SystemProfile2
{
    private CpuIdentity _cpu;

    private GpuInfo2 _gpu;

    private MemoryInfo _memory;

    private PlatformInfo _operatingSystem;

    private ValueResolution _sameHardwareKey;

    [SerializedName("cpu")]
    public CpuIdentity Cpu
    {
        get { return this._cpu; }
        set { this._cpu = value; }
    }

    [SerializedName("gpu")]
    public GpuInfo2 Gpu
    {
        get { return this._gpu; }
        set { this._gpu = value; }
    }

    [SerializedName("memory")]
    public MemoryInfo Memory
    {
        get { return this._memory; }
        set { this._memory = value; }
    }

    [SerializedName("os")]
    public PlatformInfo OperatingSystem
    {
        get { return this._operatingSystem; }
        set { this._operatingSystem = value; }
    }

    [SerializedName("same_hardware_key")]
    public ValueResolution SameHardwareKey
    {
        get { return this._sameHardwareKey; }
        set { this._sameHardwareKey = value; }
    }
}

/// <summary>
/// Both values are init-only, so they can be given only when the object is created; CollectedUtc is
/// a DateTimeOffset and keeps its offset along with the time.
/// </summary>
internal sealed class CollectionInfo
{
    [SerializedName("collected_utc")]
    public DateTimeOffset CollectedUtc
    {
        get;
        init;
    }

    [SerializedName("collector_version")]
    public string CollectorVersion
    {
        get;
        init;
    }
}

/// <summary>
/// Pairs a manifest version string with two nested objects; nothing here checks or compares the
/// version.
/// </summary>
internal sealed class BuildManifest
{
    [SerializedName("manifest_version")]
    public string ManifestVersion
    {
        get;
        set;
    }

    [SerializedName("identity")]
    public BenchmarkReport2 Identity
    {
        get;
        set;
    }

    [SerializedName("build")]
    public ExecutableHash Build
    {
        get;
        set;
    }
}

internal sealed class RuleFinding
{
    private readonly bool _flag;

    public string Id { get; }

    public CommandCall Title { get; }

    public CommandCall Description { get; }

    public IReadOnlyList<InfoCardItem> Findings { get; }
}

internal sealed class SmokeTestState
{
    private readonly Guid _id;

    private readonly PowerLimitPreset _powerLimit;

    private readonly SectionedList _sections;

    private readonly BaselineStatus _baseline;

    private readonly ComputedSample _sample;

    private readonly IReadOnlyList<ReadOnlyRange> _ranges;

    private readonly string _message;

    public App.Views.ValidationOutcome
        Status
    {
        get;
        init;
    }

    public bool CanRunSmoke { get; }
}

public sealed class SystemRequirements
{
    private List<object> _minimumHardware;

    private List<string> _recommendedHardware;

    private String _minimumProcessor;

    private String _recommendedProcessor;

    private String _minimumGraphics;

    private String _recommendedGraphics;

    /// <summary>
    /// MinimumHardware is List&lt;object&gt; while RecommendedHardware is List&lt;string&gt;, so
    /// minimum entries stay untyped and must be cast before use as text.
    /// </summary>
    [SerializedName("MinimumHardware")]
    public List<object> MinimumHardware
    {
        get { return this._minimumHardware; }
        set { this._minimumHardware = value; }
    }

    [SerializedName("RecommendedHardware")]
    public List<string> RecommendedHardware
    {
        get { return this._recommendedHardware; }
        set { this._recommendedHardware = value; }
    }

    [SerializedName("MinimumProcessor")]
    public String MinimumProcessor
    {
        get { return this._minimumProcessor; }
        set { this._minimumProcessor = value; }
    }

    [SerializedName("RecommendedProcessor")]
    public String RecommendedProcessor
    {
        get { return this._recommendedProcessor; }
        set { this._recommendedProcessor = value; }
    }

    [SerializedName("MinimumGraphics")]
    public String MinimumGraphics
    {
        get { return this._minimumGraphics; }
        set { this._minimumGraphics = value; }
    }

    [SerializedName("RecommendedGraphics")]
    public String RecommendedGraphics
    {
        get { return this._recommendedGraphics; }
        set { this._recommendedGraphics = value; }
    }
}

/// <summary>
/// Nine int durations exposed as plain properties, without SerializedName attributes unlike most
/// classes here; nothing fixes a unit or rejects negative values.
/// </summary>
internal sealed class PhaseDurations
{
    private int _transition;

    private int _warmup;

    private int _cpu;

    private int _gpu;

    private int _combined;

    private int _calibration;

    private int _latencyWarmup;

    private int _latencyBaseline;

    private int _latencyLoaded;

    public int Transition
    {
        get { return this._transition; }
        set { this._transition = value; }
    }

    public int Warmup
    {
        get { return this._warmup; }
        set { this._warmup = value; }
    }

    public int Cpu
    {
        get { return this._cpu; }
        set { this._cpu = value; }
    }

    public int Gpu
    {
        get { return this._gpu; }
        set { this._gpu = value; }
    }

    public int Combined
    {
        get { return this._combined; }
        set { this._combined = value; }
    }

    public int Calibration
    {
        get { return this._calibration; }
        set { this._calibration = value; }
    }

    public int LatencyWarmup
    {
        get { return this._latencyWarmup; }
        set { this._latencyWarmup = value; }
    }

    public int LatencyBaseline
    {
        get { return this._latencyBaseline; }
        set { this._latencyBaseline = value; }
    }

    public int LatencyLoaded
    {
        get { return this._latencyLoaded; }
        set { this._latencyLoaded = value; }
    }
}

/// <summary>
/// Members typed object or List&lt;object&gt; keep their content untyped, so a consumer must
/// inspect or cast each one; besides the String notes and titles, only LegalText, Language and
/// Markets have specific types.
/// </summary>
public sealed class StoreListing
{
    private List<object> _contributors;

    private List<object> _features;

    private String _minimumNotes;

    private String _recommendedNotes;

    private String _releaseNotes;

    private object _displayPlatformProperties;

    private String _skuDescription;

    private String _skuTitle;

    private String _skuButtonTitle;

    private object _deliveryDateOverlay;

    private List<object> _skuDisplayRank;

    private object _textResources;

    private List<object> _images;

    private LicenseMetadata _legalText;

    private string _language;

    private List<string> _markets;

    [SerializedName("Contributors")]
    public List<object> Contributors
    {
        get { return this._contributors; }
        set { this._contributors = value; }
    }

    [SerializedName("Features")]
    public List<object> Features
    {
        get { return this._features; }
        set { this._features = value; }
    }

    [SerializedName("MinimumNotes")]
    public String MinimumNotes
    {
        get { return this._minimumNotes; }
        set { this._minimumNotes = value; }
    }

    [SerializedName("RecommendedNotes")]
    public String RecommendedNotes
    {
        get { return this._recommendedNotes; }
        set { this._recommendedNotes = value; }
    }

    [SerializedName("ReleaseNotes")]
    public String ReleaseNotes
    {
        get { return this._releaseNotes; }
        set { this._releaseNotes = value; }
    }

    [SerializedName("DisplayPlatformProperties")]
    public object DisplayPlatformProperties
    {
        get { return this._displayPlatformProperties; }
        set { this._displayPlatformProperties = value; }
    }

    [SerializedName("SkuDescription")]
    public String SkuDescription
    {
        get { return this._skuDescription; }
        set { this._skuDescription = value; }
    }

    [SerializedName("SkuTitle")]
    public String SkuTitle
    {
        get { return this._skuTitle; }
        set { this._skuTitle = value; }
    }

    [SerializedName("SkuButtonTitle")]
    public String SkuButtonTitle
    {
        get { return this._skuButtonTitle; }
        set { this._skuButtonTitle = value; }
    }

    [SerializedName("DeliveryDateOverlay")]
    public object DeliveryDateOverlay
    {
        get { return this._deliveryDateOverlay; }
        set { this._deliveryDateOverlay = value; }
    }

    [SerializedName("SkuDisplayRank")]
    public List<object> SkuDisplayRank
    {
        get { return this._skuDisplayRank; }
        set { this._skuDisplayRank = value; }
    }

    [SerializedName("TextResources")]
    public object TextResources
    {
        get { return this._textResources; }
        set { this._textResources = value; }
    }

    [SerializedName("Images")]
    public List<object> Images
    {
        get { return this._images; }
        set { this._images = value; }
    }

    [SerializedName("LegalText")]
    public LicenseMetadata LegalText
    {
        get { return this._legalText; }
        set { this._legalText = value; }
    }

    [SerializedName("Language")]
    public string Language
    {
        get { return this._language; }
        set { this._language = value; }
    }

    [SerializedName("Markets")]
    public List<string> Markets
    {
        get { return this._markets; }
        set { this._markets = value; }
    }
}

/// <summary>
/// A version string paired with a list of phase measurements, kept in whatever order the setter
/// received.
/// </summary>
internal sealed class StatisticsPlan
{
    private string _statisticsModelVersion;

    private List<BlockMeasurement> _phases;

    [SerializedName("statistics_model_version")]
    public string StatisticsModelVersion
    {
        get { return this._statisticsModelVersion; }
        set { this._statisticsModelVersion = value; }
    }

    [SerializedName("phases")]
    public List<BlockMeasurement> Phases
    {
        get { return this._phases; }
        set { this._phases = value; }
    }
}

/// <summary>
/// A name with alias and pattern lists; nothing here does any matching or guards the lists against
/// null.
/// </summary>
public sealed class MatchRule
{
    private string _name;

    private List<string> _aliases;

    private List<string> _patterns;

    public string Name
    {
        get { return this._name; }
        set { this._name = value; }
    }

    public List<string> Aliases
    {
        get { return this._aliases; }
        set { this._aliases = value; }
    }

    public List<string> Patterns
    {
        get { return this._patterns; }
        set { this._patterns = value; }
    }
}

/// <summary>
/// FirstAvailableDate stays a string, so any date parsing falls to the caller, and PackageIds is
/// untyped.
/// </summary>
public sealed class StoreAvailability
{
    private string _firstAvailableDate;

    private List<string> _supportedLanguages;

    private object _packageIds;

    private List<string> _markets;

    [SerializedName("FirstAvailableDate")]
    public string FirstAvailableDate
    {
        get { return this._firstAvailableDate; }
        set { this._firstAvailableDate = value; }
    }

    [SerializedName("SupportedLanguages")]
    public List<string> SupportedLanguages
    {
        get { return this._supportedLanguages; }
        set { this._supportedLanguages = value; }
    }

    [SerializedName("PackageIds")]
    public object PackageIds
    {
        get { return this._packageIds; }
        set { this._packageIds = value; }
    }

    [SerializedName("Markets")]
    public List<string> Markets
    {
        get { return this._markets; }
        set { this._markets = value; }
    }
}

public sealed class PageFileViewModel : ObservableModel
{
    private readonly Func<string, string> _textTransform;
    /// <summary>
    /// Path of the Memory Management key; its PagingFiles multi-string value holds one page-file
    /// entry per line.
    /// </summary>
    private const string MemoryManagement = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management";
    /// <summary>
    /// Free-space threshold in GB: the page-file drive under it sets _lowSpace, and any listed
    /// drive under it gets a "low free space" notice.
    /// </summary>
    private const double MinFreeGb = 10;
    /// <summary>
    /// Bytes per GB as 1024³ = 1,073,741,824; every size shown is divided by it, so GB here are
    /// binary gigabytes.
    /// </summary>
    private const double Gb = 1024.0 * 1024 * 1024;
    /// <summary>
    /// Set only by Refresh: _notSet when PagingFiles has no non-blank line, _lowSpace when the
    /// page-file drive was found with less than MinFreeGb free. The computed colour and visibility
    /// properties read these two flags.
    /// </summary>
    private bool _notSet;
    private bool _lowSpace;

    /// <summary>
    /// Disks must exist before Refresh runs, since Refresh clears and refills it. Refresh runs
    /// synchronously inside the constructor, so the registry and drive reads happen when the view
    /// model is built.
    /// </summary>
    public PageFileViewModel()
    {
        Disks = new System.Collections.ObjectModel.ObservableCollection<PageFileViewModel.DiskEntry>();
        RefreshCommand = new RelayCommand(Refresh);
        EnableCmd = new RelayCommand(Enable);
        Refresh();
    }

    /// <summary>
    /// Reads the page file setting (PagingFiles of Memory Management), the memory and the free
    /// space of each fixed drive.
    /// </summary>
    private void Refresh()
    {
        IsBusy = true;
        try
        {
            // GetValue gives null for a missing key and the null default for a missing value; the
            // as string[] cast also turns a value of another type into null, and each case becomes
            // an empty array. Blank lines are dropped so an empty multi-string entry cannot count
            // as a page file.
            string[] pagingFiles = (Microsoft.Win32.Registry.GetValue(MemoryManagement, "PagingFiles", null) as string[] ?? Array.Empty<string>()).Where(line => !string.IsNullOrWhiteSpace(line)).ToArray();
            // Only fixed drives reporting IsReady are kept, as reading the free space or size of a
            // drive that is not ready throws.
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives().Where(drive => drive.DriveType == System.IO.DriveType.Fixed && drive.IsReady).ToArray();
            // An entry starting with "?:" is the drive-less form that Enable writes, and the code
            // treats it as system managed, taking the system directory's root, e.g. C:\, as the
            // page drive.
            bool systemManaged = pagingFiles.Any(line => line.StartsWith("?:"));
            // Otherwise the first entry's text before its first space is read as a path and cut to
            // its root: "D:\pagefile.sys 4096 8192" gives D:\. With no entries the result is null.
            string pageDrive = systemManaged ? System.IO.Path.GetPathRoot(Environment.SystemDirectory) : pagingFiles.Select(line => System.IO.Path.GetPathRoot(line.Split(' ')[0])).FirstOrDefault();
            // DriveInfo names have the same X:\ form and are compared case-insensitively; a page
            // drive that is not among the kept drives leaves pageFileDrive null.
            System.IO.DriveInfo pageFileDrive = drives.FirstOrDefault(drive => string.Equals(drive.Name, pageDrive, StringComparison.OrdinalIgnoreCase));
            // Free space is 0 without a matching drive, and _lowSpace also requires the drive, so
            // a missing drive never reports low space. Example: 8,589,934,592 free bytes / Gb =
            // 8.0, which is under MinFreeGb.
            double freeGb = pageFileDrive == null ? 0 : pageFileDrive.AvailableFreeSpace / Gb;
            // Memory is the total the GC reports as available to the process, shown in the same
            // binary GB.
            double memoryGb = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / Gb;
            _notSet = pagingFiles.Length == 0;
            _lowSpace = pageFileDrive != null && freeGb < MinFreeGb;
            // No entries wins over the "?:" case, which wins over listing every entry joined by ";
            // ".
            CurrentPF = _notSet ? "No page file" : systemManaged ? "Managed by Windows" : string.Join("; ", pagingFiles);
            CurrentPFColor = _notSet ? Brushes.IndianRed : Brushes.SeaGreen;
            // Looks for pagefile.sys at the root of each kept drive; this check is separate from
            // the registry setting, so the two status lines can disagree.
            bool exists = drives.Any(drive => System.IO.File.Exists(System.IO.Path.Combine(drive.RootDirectory.FullName, "pagefile.sys")));
            CurrentPFExistency = exists ? "pagefile.sys is present" : "No pagefile.sys on any drive";
            CurrentPFExistsColor = exists ? Brushes.SeaGreen : Brushes.IndianRed;
            // One decimal, e.g. "8.0 GB free on C:\", or a dash when the page drive was not found.
            CurrentPFFreeSpace = pageFileDrive == null ? "—" : freeGb.ToString("0.0") + " GB free on " + pageFileDrive.Name;
            MemoryDetails = memoryGb.ToString("0.0") + " GB of memory";
            PFRecomendationText = "Let Windows manage the page file, and keep at least " + MinFreeGb + " GB free on its drive.";
            // HasProblem is true for either flag and must be set before the three header lines
            // that read it; EnableButtonVisibility also follows it.
            HasProblem = _notSet || _lowSpace;
            HeaderText = HasProblem ? "The page file needs attention" : "The page file is set";
            HeaderColor = HasProblem ? Brushes.IndianRed : Brushes.SeaGreen;
            HeaderIcon = HasProblem ? Material.Icons.MaterialIconKind.AlertCircle : Material.Icons.MaterialIconKind.Harddisk;
            // Disks is rebuilt from scratch on each refresh, so entries never accumulate across
            // calls.
            Disks.Clear();
            foreach (System.IO.DriveInfo drive in drives)
            {
                double free = drive.AvailableFreeSpace / Gb;
                // Notice joins the notices that apply: the page-file drive with 4.2 GB free reads
                // "page file, low free space", and a drive with neither gets an empty string.
                Disks.Add(new DiskEntry
                {
                    Letter = drive.Name,
                    Details = free.ToString("0.0") + " GB free of " + (drive.TotalSize / Gb).ToString("0.0") + " GB",
                    Notice = string.Join(", ", new[] { drive.Name == pageFileDrive?.Name ? "page file" : null, free < MinFreeGb ? "low free space" : null }.Where(notice => notice != null))
                });
            }
        }
        catch (Exception ex)
        {
            // A failure ends the refresh at that point: values assigned before it keep their new
            // state, later ones keep their previous values, and Disks may be partly filled.
            StatusText = ex.Message;
        }
        finally
        {
            // Runs after success and failure alike, so the single notice is always raised. The
            // properties are auto-properties that raise nothing themselves. An empty name is the
            // WPF convention for "all properties changed", which also refreshes the computed
            // properties reading _notSet and _lowSpace.
            IsBusy = false;
            OnPropertyChanged(string.Empty);
        }
    }

    /// <summary>
    /// Lets Windows manage the page file (PagingFiles "?:\pagefile.sys"); it applies at the next restart.
    /// </summary>
    private void Enable()
    {
        try
        {
            // Replaces the whole PagingFiles value with a single entry, so any per-drive entries
            // and sizes are dropped.
            Microsoft.Win32.Registry.SetValue(MemoryManagement, "PagingFiles", new[] { @"?:\pagefile.sys" }, Microsoft.Win32.RegistryValueKind.MultiString);
            StatusText = "Windows now manages the page file; restart to apply.";
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.Security.SecurityException || ex is System.IO.IOException)
        {
            // Only access, security and I/O failures are caught, the kinds raised when writing
            // under HKEY_LOCAL_MACHINE without enough rights; any other exception leaves Enable
            // before the Refresh below.
            StatusText = ex.Message;
        }
        // Refresh writes StatusText only when it fails, so the message set above survives; after a
        // successful write the re-read shows the "?:" entry as managed by Windows.
        Refresh();
    }

    // Pagefile & Ram
    public string CurrentPF
    {
        get;
        private set;
    }

    public SolidColorBrush CurrentPFColor
    {
        get;
        private set;
    }

    public string CurrentPFExistency
    {
        get;
        private set;
    }

    public SolidColorBrush CurrentPFExistsColor
    {
        get;
        private set;
    }

    public string CurrentPFFreeSpace
    {
        get;
        private set;
    }

    /// <summary>
    /// These computed properties have no backing field; they read the flags from the last Refresh
    /// and are picked up by its final notification.
    /// </summary>
    public SolidColorBrush CurrentPFFreeSpacesColor => _lowSpace ? Brushes.IndianRed : Brushes.SeaGreen;

    public System.Windows.Visibility PageFileNotSetWarnVisibility => _notSet ? Visibility.Visible : Visibility.Collapsed;

    public System.Windows.Visibility FreeSpaceOnDisksWarnVisibility => _lowSpace ? Visibility.Visible : Visibility.Collapsed;

    public string PFRecomendationText
    {
        get;
        private set;
    }

    public string MemoryDetails
    {
        get;
        private set;
    }

    public string HeaderText
    {
        get;
        private set;
    }

    public SolidColorBrush HeaderColor
    {
        get;
        private set;
    }

    public Material.Icons.MaterialIconKind HeaderIcon
    {
        get;
        private set;
    }

    public bool HasProblem
    {
        get;
        private set;
    }

    public bool IsBusy
    {
        get;
        private set;
    }

    /// <summary>
    /// Shows the enable command only while HasProblem is true.
    /// </summary>
    public Visibility EnableButtonVisibility => HasProblem ? Visibility.Visible : Visibility.Collapsed;

    public String StatusText
    {
        get;
        private set;
    }

    public SolidColorBrush StatusColor
    {
        get;
    }

    public double StatusOpacity
    {
        get;
    }

    public System.Windows.Input.ICommand EnableCmd
    {
        get;
    }

    public System.Windows.Input.ICommand RefreshCommand
    {
        get;
    }

    public System.Collections.ObjectModel.ObservableCollection<PageFileViewModel.DiskEntry> Disks
    {
        get;
    }

    /// <summary>
    /// One row per ready fixed drive, built in Refresh; its properties raise no notifications, so
    /// rows are replaced rather than edited.
    /// </summary>
    public sealed class DiskEntry
    {
        public string Letter
        {
            get;
            set;
        }

        public string Details
        {
            get;
            set;
        }

        public string Notice
        {
            get;
            set;
        }

        public SolidColorBrush NoticeColor
        {
            get;
        }
    }
}

/// <summary>
/// Devices is a public field, and WPF binding works only on properties, so it cannot be a binding
/// source. The collections are auto-properties: replacing a whole collection raises no
/// notification, while changes made inside an ObservableCollection are reported.
/// </summary>
public sealed class MsiDeviceSettings : ObservableModel
{
    public List<DeviceInfo> Devices;

    public System.Collections.ObjectModel.ObservableCollection<DeviceEntry2> MsiSupportedDevices
    {
        get;
        set;
    }

    public System.Collections.ObjectModel.ObservableCollection<DisableCandidate> CustomDisableDevices
    {
        get;
        set;
    }

    public System.Collections.ObjectModel.ObservableCollection<DeviceEntry2> CanBeDisabled
    {
        get;
        set;
    }
}

internal sealed class DeviceDescriptor3
{
    private readonly string _category;

    private readonly string _detail;

    private readonly float _minimum;

    private readonly float _maximum;

    private readonly bool _isEnabled;

    internal string Name { get; }
}

/// <summary>
/// State and reason are init-only, fixed once the object is created.
/// </summary>
internal sealed class TransitionResult
{
    public ProfileReviewStatus State
    {
        get;
        init;
    }

    public string Reason
    {
        get;
        init;
    }
}

/// <summary>
/// Holds two call-site caches keyed by string: getter sites take one target object and return a
/// value, and setter sites take a target and a value and return an object. Formatter is a
/// replaceable string-to-string function.
/// </summary>
internal sealed class DynamicInvoker : ItemPicker
{
    private readonly NamedItemCollection _items;

    private readonly MemoCache<string, System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>>>
        _getterSites;

    private readonly MemoCache<string, System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object, object>>>
        _setterSites;

    public Func<string, string> Formatter
    {
        get;
        set;
    }
}

/// <summary>
/// Every statistic is nullable, so an unset one stays null instead of reading as zero; Count is
/// long? and the rest are double?. Nothing here keeps them consistent, e.g. Min ≤ Median ≤ Max.
/// </summary>
internal sealed class SampleStatistics2
{
    private long? _count;

    private double? _min;

    private double? _max;

    private double? _mean;

    private double? _median;

    private double? _p90;

    private double? _p95;

    private double? _p99;

    private double? _p999;

    private double? _stdDev;

    private double? _mad;

    private double? _cv;

    [SerializedName("count")]
    public long? Count
    {
        get { return this._count; }
        set { this._count = value; }
    }

    [SerializedName("min")]
    public double? Min
    {
        get { return this._min; }
        set { this._min = value; }
    }

    [SerializedName("max")]
    public double? Max
    {
        get { return this._max; }
        set { this._max = value; }
    }

    [SerializedName("mean")]
    public double? Mean
    {
        get { return this._mean; }
        set { this._mean = value; }
    }

    [SerializedName("median")]
    public double? Median
    {
        get { return this._median; }
        set { this._median = value; }
    }

    [SerializedName("p90")]
    public double? P90
    {
        get { return this._p90; }
        set { this._p90 = value; }
    }

    [SerializedName("p95")]
    public double? P95
    {
        get { return this._p95; }
        set { this._p95 = value; }
    }

    [SerializedName("p99")]
    public double? P99
    {
        get { return this._p99; }
        set { this._p99 = value; }
    }

    [SerializedName("p999")]
    public double? P999
    {
        get { return this._p999; }
        set { this._p999 = value; }
    }

    [SerializedName("stddev")]
    public double? StdDev
    {
        get { return this._stdDev; }
        set { this._stdDev = value; }
    }

    [SerializedName("mad")]
    public double? Mad
    {
        get { return this._mad; }
        set { this._mad = value; }
    }

    [SerializedName("cv")]
    public double? Cv
    {
        get { return this._cv; }
        set { this._cv = value; }
    }
}

/// <summary>
/// Of the many fields, only _name and _message are exposed, through Name and Message;
/// RequiresReboot is a separate auto-property.
/// </summary>
public sealed class InstallResult
{
    private string _id;

    private string _name;

    private App.Views.InstallState
        _previousState;

    private App.Views.InstallState
        _currentState;

    private string _message;

    private string _logPath;

    private int _exitCode;

    private int _attempts;

    private IReadOnlyList<string> _warnings;

    private IReadOnlyDictionary<string, string> _details;

    public string Name { get => _name; set => _name = value; }

    public string Message { get => _message; set => _message = value; }

    public bool RequiresReboot { get; set; }
}

internal sealed class ScopeKey
{
    private readonly string _key;

    private readonly string _label;

    private readonly ReleaseChannel _channel;

    private readonly int _index;

    private readonly int _count;

    public App.Views.LeaderboardScopeKind
        Scope
    {
        get;
        init;
    }
}

/// <summary>
/// Baseline and loaded sets each hold p50, p95 and p99 as nullable values; Available is a plain
/// bool, and nothing ties it to whether those values are null.
/// </summary>
internal sealed class LatencyMeasurement
{
    private bool _available;

    private double? _baselineP50Ms;

    private double? _baselineP95Ms;

    private double? _baselineP99Ms;

    private double? _loadedP50Ms;

    private double? _loadedP95Ms;

    private double? _loadedP99Ms;

    [SerializedName("available")]
    public bool Available
    {
        get { return this._available; }
        set { this._available = value; }
    }

    [SerializedName("baseline_p50_ms")]
    public double? BaselineP50Ms
    {
        get { return this._baselineP50Ms; }
        set { this._baselineP50Ms = value; }
    }

    [SerializedName("baseline_p95_ms")]
    public double? BaselineP95Ms
    {
        get { return this._baselineP95Ms; }
        set { this._baselineP95Ms = value; }
    }

    [SerializedName("baseline_p99_ms")]
    public double? BaselineP99Ms
    {
        get { return this._baselineP99Ms; }
        set { this._baselineP99Ms = value; }
    }

    [SerializedName("loaded_p50_ms")]
    public double? LoadedP50Ms
    {
        get { return this._loadedP50Ms; }
        set { this._loadedP50Ms = value; }
    }

    [SerializedName("loaded_p95_ms")]
    public double? LoadedP95Ms
    {
        get { return this._loadedP95Ms; }
        set { this._loadedP95Ms = value; }
    }

    [SerializedName("loaded_p99_ms")]
    public double? LoadedP99Ms
    {
        get { return this._loadedP99Ms; }
        set { this._loadedP99Ms = value; }
    }
}

internal sealed class ComparisonRow
{
    private readonly DeltaValues _values;

    private readonly string _metric;

    private readonly ValueFormat _format;

    /// <summary>
    /// A metric's row: the two values, the change from the first to the second in percent, green
    /// where the second is higher.
    /// </summary>
    public ComparisonRow(string label, double before, double after, string unit)
    {
        Label = label;
        // Key is the label itself, so two rows with the same label share a key.
        Key = label;
        // N0 rounds to whole numbers with the current culture's group separator: 1234.6 with unit
        // "MB" gives "1,235 MB" in an English culture.
        Before = before.ToString("N0") + " " + unit;
        After = after.ToString("N0") + " " + unit;
        // The ratio minus one is a fraction that the percent format multiplies by 100. Before 100
        // and after 112 give 0.12, shown as "+12.0%"; after 95 gives "-5.0%". Zero takes the first
        // section, "+0.0%". A before of 0 divides by zero, giving infinity or NaN instead of a
        // finite percentage.
        Delta = (after / before - 1).ToString("+0.0%;-0.0%");
        // Equal values also get the green brush; the test uses the raw doubles, not the rounded
        // text.
        DeltaBrush = after >= before ? System.Windows.Media.Brushes.SeaGreen : System.Windows.Media.Brushes.IndianRed;
    }

    public string Label { get; }

    public string Before { get; }

    public string After { get; }

    public string Delta { get; }

    public System.Windows.Media.Brush DeltaBrush { get; }

    public string Key { get; }

    /// <summary>
    /// The Third values have internal setters, so code in the assembly can fill a third column
    /// after construction. The Secondary, Tooltip, Description and IsHeading values are init-only
    /// and must be given in the object initializer.
    /// </summary>
    public string Third
    {
        get;
        internal set;
    }

    public string ThirdSecondary
    {
        get;
        internal set;
    }

    public string ThirdTooltip
    {
        get;
        internal set;
    }

    public string ThirdDelta
    {
        get;
        internal set;
    }

    public System.Windows.Media.Brush ThirdDeltaBrush
    {
        get;
        internal set;
    }

    public string BeforeSecondary
    {
        get;
        init;
    }

    public string AfterSecondary
    {
        get;
        init;
    }

    public string BeforeTooltip
    {
        get;
        init;
    }

    public string AfterTooltip
    {
        get;
        init;
    }

    public string Description
    {
        get;
        init;
    }

    public bool IsHeading
    {
        get;
        init;
    }
}
