/*
 * Holds plain data records and WPF view-model state: most classes are field-backed property bags
 * that other code fills and reads. Several are tagged with SerializedName attributes that give
 * each property a key spelled differently from its C# name. Apart from raising change
 * notifications, the types hold no logic beyond field defaults and a few derived properties,
 * save AppListViewModel, which lists the installed apps with their services and processes.
 * BiosSetting2,
 * AppListViewModel and AppFeatureCollection derive from ObservableModel, but their shown setters
 * only assign. ServiceWatcher and AppFeatureHost keep static state shared by every user of the
 * type in the process.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Win32;

/// <summary>
/// Range of a query as two DateTime values. Neither has an initializer, so an unset one stays
/// DateTime.MinValue, and nothing here checks that StartDate comes before EndDate.
/// </summary>
public sealed class EntitlementQuery
{
    PlatformRestriction clientConditions;
    DateTime endDate;
    /// <summary>
    /// Null until assigned; the setter stores the caller's list reference, so later changes to that
    /// list show through this property.
    /// </summary>
    List<string> resourceSetIds;
    DateTime startDate;

    [SerializedName("ClientConditions")]
    public PlatformRestriction ClientConditions { get => clientConditions; set => clientConditions = value; }

    [SerializedName("EndDate")]
    public DateTime EndDate { get => endDate; set => endDate = value; }

    [SerializedName("ResourceSetIds")]
    public List<string> ResourceSetIds { get => resourceSetIds; set => resourceSetIds = value; }

    [SerializedName("StartDate")]
    public DateTime StartDate { get => startDate; set => startDate = value; }
}

/// <summary>
/// One firmware setting row carrying several values side by side: the shown, current, pending and
/// default values, plus matching and schema metadata. The pending value and its status raise change
/// notification; the other setters only assign, so a view sees their new values only when it reads
/// them again.
/// </summary>
public sealed class BiosSetting2 : ObservableModel
{
    string key;
    string token;
    string displayName;
    string uiDisplayName;
    string description;
    /// <summary>
    /// Icon, ContextSuffix, Subtitle and the two category paths start as empty strings, so readers
    /// get "" rather than null unless a caller assigns null.
    /// </summary>
    string icon = "";
    string contextSuffix = "";
    string duplicateGroupKey;
    string stableId;
    string biosShownValue;
    string currentValue;
    string pendingValue;
    /// <summary>
    /// HasKnownCurrentValue and HasKnownBiosDefault are flags kept apart from the values they
    /// describe; nothing here ties them to whether CurrentValue or BiosDefaultValue is null.
    /// </summary>
    bool hasKnownCurrentValue;
    string currentValueSource;
    string biosDefaultValue;
    bool hasKnownBiosDefault;
    string offsetRaw;
    string widthRaw;
    bool isPendingChange;
    string changeStatusText;
    /// <summary>
    /// AllowedValues and both value maps start as empty, non-null collections, so lookups and
    /// enumeration work before any data is loaded.
    /// </summary>
    List<string> allowedValues = new List<string>();
    /// <summary>
    /// The two maps translate between display text and raw values in opposite directions. Nothing
    /// in this class keeps them consistent, so a caller adding a pair to one map must add the
    /// reverse pair to the other.
    /// </summary>
    Dictionary<string, string> valueDisplayToRawMap = new Dictionary<string, string>();
    Dictionary<string, string> valueRawToDisplayMap = new Dictionary<string, string>();
    MatchStageKind matchStage;
    string matchedCategoryNodePath = string.Empty;
    /// <summary>
    /// MatchConfidence and SchemaMatchConfidence are separate doubles, and no range is enforced on
    /// either.
    /// </summary>
    double matchConfidence;
    string formSetTitle;
    string formTitle;
    string subtitle = string.Empty;
    string categoryPath = string.Empty;
    string categoryNodePath = string.Empty;
    /// <summary>
    /// Starts at int.MaxValue, so in an ascending sort a row with no assigned index compares
    /// greater than any row that has one.
    /// </summary>
    int orderIndex = int.MaxValue;
    string schemaQuestionKey;
    string schemaQuestionId;
    string schemaMatchStatus;
    double schemaMatchConfidence;
    string schemaToolTip;
    bool isSchemaEditable;
    bool isSchemaVisible;
    bool isSchemaSynthetic;

    public string Key { get => key; set => key = value; }
    public string Token { get => token; set => token = value; }
    public string DisplayName { get => displayName; set => displayName = value; }
    public string UiDisplayName { get => uiDisplayName; set => uiDisplayName = value; }
    public string Description { get => description; set => description = value; }
    /// <summary>
    /// True for any non-null, non-empty Description. A single space therefore counts as a
    /// description, while both null and "" give false.
    /// </summary>
    public bool HasDescription => string.IsNullOrEmpty(Description) == false;
    public string Icon { get => icon; set => icon = value; }
    public string ContextSuffix { get => contextSuffix; set => contextSuffix = value; }
    public string DuplicateGroupKey { get => duplicateGroupKey; set => duplicateGroupKey = value; }
    public string StableId { get => stableId; set => stableId = value; }
    public string BiosShownValue { get => biosShownValue; set => biosShownValue = value; }
    public string CurrentValue { get => currentValue; set => currentValue = value; }
    public string PendingValue { get => pendingValue; set => SetProperty(ref pendingValue, value); }
    public bool HasKnownCurrentValue { get => hasKnownCurrentValue; set => hasKnownCurrentValue = value; }
    public string CurrentValueSource { get => currentValueSource; set => currentValueSource = value; }
    public string BiosDefaultValue { get => biosDefaultValue; set => biosDefaultValue = value; }
    public bool HasKnownBiosDefault { get => hasKnownBiosDefault; set => hasKnownBiosDefault = value; }
    public string OffsetRaw { get => offsetRaw; set => offsetRaw = value; }
    public string WidthRaw { get => widthRaw; set => widthRaw = value; }
    public bool IsPendingChange { get => isPendingChange; set => SetProperty(ref isPendingChange, value); }
    public string ChangeStatusText { get => changeStatusText; set => SetProperty(ref changeStatusText, value); }
    public List<string> AllowedValues { get => allowedValues; set => allowedValues = value; }
    public Dictionary<string, string> ValueDisplayToRawMap { get => valueDisplayToRawMap; set => valueDisplayToRawMap = value; }
    public Dictionary<string, string> ValueRawToDisplayMap { get => valueRawToDisplayMap; set => valueRawToDisplayMap = value; }
    public MatchStageKind MatchStage { get => matchStage; set => matchStage = value; }
    public string MatchedCategoryNodePath { get => matchedCategoryNodePath; set => matchedCategoryNodePath = value; }
    public double MatchConfidence { get => matchConfidence; set => matchConfidence = value; }
    public string FormSetTitle { get => formSetTitle; set => formSetTitle = value; }
    public string FormTitle { get => formTitle; set => formTitle = value; }
    public string Subtitle { get => subtitle; set => subtitle = value; }
    public string CategoryPath { get => categoryPath; set => categoryPath = value; }
    public string CategoryNodePath { get => categoryNodePath; set => categoryNodePath = value; }
    public int OrderIndex { get => orderIndex; set => orderIndex = value; }
    public string SchemaQuestionKey { get => schemaQuestionKey; set => schemaQuestionKey = value; }
    public string SchemaQuestionId { get => schemaQuestionId; set => schemaQuestionId = value; }
    public string SchemaMatchStatus { get => schemaMatchStatus; set => schemaMatchStatus = value; }
    public double SchemaMatchConfidence { get => schemaMatchConfidence; set => schemaMatchConfidence = value; }
    public string SchemaToolTip { get => schemaToolTip; set => schemaToolTip = value; }
    public bool IsSchemaEditable { get => isSchemaEditable; set => isSchemaEditable = value; }
    public bool IsSchemaVisible { get => isSchemaVisible; set => isSchemaVisible = value; }
    public bool IsSchemaSynthetic { get => isSchemaSynthetic; set => isSchemaSynthetic = value; }
}

/// <summary>
/// Fields are readonly and the properties have only init accessors, so values can be set in an
/// object initializer and never changed afterwards.
/// </summary>
internal sealed class ToolManifestEntry
{
    public static readonly ToolManifestEntry Auto = new ToolManifestEntry();

    /// <summary>
    /// The strings default to empty rather than null, so an entry built without them still returns
    /// "".
    /// </summary>
    readonly string toolName = string.Empty;
    readonly string version = string.Empty;
    readonly string sha256 = string.Empty;
    /// <summary>
    /// IntegrityVerified defaults to false when an initializer omits it.
    /// </summary>
    readonly bool integrityVerified;
    readonly VerificationState licenseStatus;

    public string ToolName { get => toolName; init => toolName = value; }
    public string Version { get => version; init => version = value; }
    public string Sha256 { get => sha256; init => sha256 = value; }
    public bool IntegrityVerified { get => integrityVerified; init => integrityVerified = value; }
    public VerificationState LicenseStatus { get => licenseStatus; init => licenseStatus = value; }
}

/// <summary>
/// View-model state for the application and service list screen. Apps and Services expose the
/// readonly collection fields directly, so the collection references never change; only their
/// contents can.
/// </summary>
internal sealed class AppListViewModel : ObservableModel
{
    readonly ConfigStore configStore;
    readonly ProcessScanner processScanner;
    /// <summary>
    /// Two separate semaphores plus two lock objects hold the scan and apply coordination state.
    /// scanVersion is a long counter kept next to the CancellationTokenSource.
    /// </summary>
    readonly SemaphoreSlim scanLock;
    readonly SemaphoreSlim applyLock;
    readonly object syncRoot;
    readonly object stateLock = new object();
    CancellationTokenSource cancellation;
    long scanVersion;
    bool isLoaded;
    readonly HashSet<string> knownKeys;
    string currentFilter;
    List<ItemCollections> items;
    List<ItemCollections> previousItems;
    List<ServiceRowViewModel> serviceRows;
    ScanResult lastScan;
    Profile profile;
    CommandQueue commandQueue;
    DeviceInfo4 deviceInfo;
    bool isServicesLoaded;
    readonly ObservableCollection<InstalledAppRow> apps;
    readonly ObservableCollection<ServiceRowViewModel> services;

    public AppListViewModel()
    {
        apps = new ObservableCollection<InstalledAppRow>();
        services = new ObservableCollection<ServiceRowViewModel>();
        knownKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        scanLock = new SemaphoreSlim(1, 1);
        _ = LoadAsync();
    }

    public ObservableCollection<InstalledAppRow> Apps => apps;
    public ObservableCollection<ServiceRowViewModel> Services => services;

    /// <summary>
    /// Whether a file lies in a folder or below it, names compared without case; an empty folder
    /// holds nothing.
    /// </summary>
    internal static bool IsInFolder(string path, string folder)
    {
        folder = folder?.Trim().Trim('"').TrimEnd('\\');
        return !string.IsNullOrEmpty(folder) && path != null && path.StartsWith(folder + "\\", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The running processes with their file and working set; those that deny access are left out.
    /// </summary>
    internal static List<(int Id, string Name, string Path, long Memory)> ReadProcesses()
    {
        List<(int Id, string Name, string Path, long Memory)> processes = new List<(int, string, string, long)>();
        foreach (Process process in Process.GetProcesses())
        {
            using (process)
            {
                try
                {
                    processes.Add((process.Id, process.ProcessName, process.MainModule?.FileName, process.WorkingSet64));
                }
                catch (Exception e) when (e is Win32Exception or InvalidOperationException)
                {
                }
            }
        }
        return processes;
    }

    /// <summary>
    /// Lists the installed apps of the uninstall keys (the machine's, its 32-bit one and the
    /// user's; the system components that Windows hides are left out), each with the services and
    /// processes whose files lie in its install folder; Services holds the services of all apps.
    /// </summary>
    private async Task LoadAsync()
    {
        await scanLock.WaitAsync();
        try
        {
            (List<InstalledAppRow> rows, List<ServiceRowViewModel> matched) = await Task.Run(() =>
            {
                List<ServiceRowViewModel> serviceList = ServicesViewModel.ReadServices(new ServiceDisplaySettings());
                List<(int Id, string Name, string Path, long Memory)> processes = ReadProcesses();
                List<InstalledAppRow> found = new List<InstalledAppRow>();
                const string uninstallPath = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
                foreach ((RegistryKey hive, string path) in new[] { (Registry.LocalMachine, uninstallPath), (Registry.LocalMachine, @"Software\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"), (Registry.CurrentUser, uninstallPath) })
                {
                    using RegistryKey uninstall = hive.OpenSubKey(path);
                    foreach (string name in uninstall?.GetSubKeyNames() ?? Array.Empty<string>())
                    {
                        using RegistryKey key = uninstall.OpenSubKey(name);
                        if (key?.GetValue("DisplayName") is string && key.GetValue("SystemComponent") as int? != 1 && knownKeys.Add(name))
                        {
                            found.Add(new InstalledAppRow(key, serviceList, processes));
                        }
                    }
                }
                return (found.OrderBy(row => row.DisplayName, StringComparer.CurrentCultureIgnoreCase).ToList(),
                    serviceList.Where(service => found.Any(row => IsInFolder(service.ExecutablePath, row.InstallLocation))).ToList());
            });
            rows.ForEach(apps.Add);
            serviceRows = matched;
            matched.ForEach(services.Add);
            isLoaded = isServicesLoaded = true;
        }
        finally
        {
            scanLock.Release();
        }
    }
    /// <summary>
    /// AnimationOpacity is fixed at 1, and 1 &lt; 0.85 is false, so AnimationVisibility always
    /// evaluates to Collapsed.
    /// </summary>
    public double AnimationOpacity => 1;
    public Visibility AnimationVisibility
        => AnimationOpacity < 0.85 ? Visibility.Visible : Visibility.Collapsed;
}

/// <summary>
/// Record of one tuning session. Version, BootIdentity and CpuKey are init-only and fixed once the
/// object is built; every other property stays mutable.
/// </summary>
internal sealed class TuningSession
{
    /// <summary>
    /// The session and transaction ids are nullable Guids, so an absent id is null rather than
    /// Guid.Empty.
    /// </summary>
    Guid? sessionId;
    Guid? autoCoSessionId;
    string topologyIdentity;
    string exactCpuIdentity;
    bool active;
    bool rebootRequired;
    /// <summary>
    /// ParameterWrites and VerifiedChanges are independent counters, and nothing here keeps one at
    /// or below the other.
    /// </summary>
    int parameterWrites;
    int verifiedChanges;
    string stopReason;
    /// <summary>
    /// VerifiedValues and AcceptedValues are separate string-to-int maps, both null until assigned.
    /// </summary>
    Dictionary<string, int> verifiedValues;
    readonly int version;
    readonly string bootIdentity;
    readonly string cpuKey;
    Guid? pendingTransactionId;
    Dictionary<string, int> acceptedValues;
    /// <summary>
    /// LastAppliedUtc is nullable, so a session that has never applied anything can hold null.
    /// </summary>
    DateTime? lastAppliedUtc;

    public Guid? SessionId { get => sessionId; set => sessionId = value; }
    public Guid? AutoCoSessionId { get => autoCoSessionId; set => autoCoSessionId = value; }
    public string TopologyIdentity { get => topologyIdentity; set => topologyIdentity = value; }
    public string ExactCpuIdentity { get => exactCpuIdentity; set => exactCpuIdentity = value; }
    public bool Active { get => active; set => active = value; }
    public bool RebootRequired { get => rebootRequired; set => rebootRequired = value; }
    public int ParameterWrites { get => parameterWrites; set => parameterWrites = value; }
    public int VerifiedChanges { get => verifiedChanges; set => verifiedChanges = value; }
    public string StopReason { get => stopReason; set => stopReason = value; }
    public Dictionary<string, int> VerifiedValues { get => verifiedValues; set => verifiedValues = value; }

    public int Version { get => version; init => version = value; }
    public string BootIdentity { get => bootIdentity; init => bootIdentity = value; }
    public string CpuKey { get => cpuKey; init => cpuKey = value; }
    public Guid? PendingTransactionId { get => pendingTransactionId; set => pendingTransactionId = value; }
    public Dictionary<string, int> AcceptedValues { get => acceptedValues; set => acceptedValues = value; }
    public DateTime? LastAppliedUtc { get => lastAppliedUtc; set => lastAppliedUtc = value; }
}

/// <summary>
/// Definition of one driver setting together with its possible registry values. Every field has an
/// initializer, so a freshly built or partly filled instance never returns null strings or a null
/// list.
/// </summary>
[HardwareTarget]
public sealed class SettingDefinition
{
    string userfriendlyName = string.Empty;
    string hexSettingId = string.Empty;
    string description = string.Empty;
    string groupName = string.Empty;
    string alternateNames = string.Empty;
    string overrideDefault = string.Empty;
    /// <summary>
    /// Both version bounds default to 0.0F, so an unset bound is indistinguishable from an explicit
    /// zero.
    /// </summary>
    float minRequiredDriverVersion = 0.0F;
    float maxRequiredDriverVersion = 0.0F;
    bool hidden = false;
    bool hasConstraints = false;
    string fallbackType = string.Empty;
    List<RegistryValueInfo> settingValues = new List<RegistryValueInfo>();

    [SerializedName("UserfriendlyName")]
    public string UserfriendlyName { get => userfriendlyName; set => userfriendlyName = value; }

    /// <summary>
    /// The attribute spells this key "HexSettingID" with capital "ID", unlike the property name.
    /// Changing either spelling alters which key the property is paired with.
    /// </summary>
    [SerializedName("HexSettingID")]
    public string HexSettingId { get => hexSettingId; set => hexSettingId = value; }

    [SerializedName("Description")]
    public string Description { get => description; set => description = value; }

    [SerializedName("GroupName")]
    public string GroupName { get => groupName; set => groupName = value; }

    [SerializedName("AlternateNames")]
    public string AlternateNames { get => alternateNames; set => alternateNames = value; }

    [SerializedName("OverrideDefault")]
    public string OverrideDefault { get => overrideDefault; set => overrideDefault = value; }

    [SerializedName("MinRequiredDriverVersion")]
    public float MinRequiredDriverVersion { get => minRequiredDriverVersion; set => minRequiredDriverVersion = value; }

    [SerializedName("MaxRequiredDriverVersion")]
    public float MaxRequiredDriverVersion { get => maxRequiredDriverVersion; set => maxRequiredDriverVersion = value; }

    [SerializedName("Hidden")]
    public bool Hidden { get => hidden; set => hidden = value; }

    [SerializedName("HasConstraints")]
    public bool HasConstraints { get => hasConstraints; set => hasConstraints = value; }

    [SerializedName("FallbackType")]
    public string FallbackType { get => fallbackType; set => fallbackType = value; }

    [SerializedName("SettingValues")]
    public List<RegistryValueInfo> SettingValues { get => settingValues; set => settingValues = value; }
}

/// <summary>
/// State for watching services. syncRoot and instance are static, so every ServiceWatcher in the
/// process shares them.
/// </summary>
internal sealed class ServiceWatcher
{
    static readonly object syncRoot = new object();
    static ServiceWatcher instance;
    readonly List<PackageEntry> packages;
    readonly List<ServiceEntry> entries;
    string currentName;
    /// <summary>
    /// The watcher keeps three ServiceController lists. Services returns the list object itself, so
    /// callers that add or remove items change the watcher's own list.
    /// </summary>
    readonly List<ServiceController> services;
    readonly List<ServiceController> manualServices;
    readonly List<ServiceController> stoppedServices;
    object state;
    readonly List<ServiceRecord> records;
    Dictionary<string, string> displayNames;

    public List<ServiceController> Services => services;

    /// <summary>
    /// Private snapshot of one service. Only ServiceName is exposed, and only through an init
    /// accessor; previousStartMode is nullable, so a missing earlier mode can be held as null.
    /// </summary>
    private sealed class ServiceEntry
    {
        readonly string serviceName;
        readonly ServiceStartMode startMode;
        readonly ServiceControllerStatus status;
        readonly ServiceStartMode? previousStartMode;

        public string ServiceName
        {
            get => serviceName;
            init => serviceName = value;
        }
    }
}

/// <summary>
/// Health report whose keys are lower-case snake case, unlike the C# property names.
/// </summary>
internal sealed class DriverHealthReport
{
    /// <summary>
    /// An unset status reads "Not Tested" rather than null or empty. Checks starts as a new list
    /// and PresentDataStatus as "", while Fingerprint stays null until assigned.
    /// </summary>
    string status = "Not Tested";
    HealthCheckList checks = new HealthCheckList();
    string fingerprint;
    string presentDataStatus = string.Empty;

    [SerializedName("status")]
    public string Status { get => status; set => status = value; }

    [SerializedName("checks")]
    public HealthCheckList Checks { get => checks; set => checks = value; }

    [SerializedName("fingerprint")]
    public string Fingerprint { get => fingerprint; set => fingerprint = value; }

    [SerializedName("present_data_status")]
    public string PresentDataStatus { get => presentDataStatus; set => presentDataStatus = value; }
}

/// <summary>
/// Describes one value by its types, text, name and a bool flag.
/// </summary>
public sealed partial class ValueDescriptor
{
    List<string> valueTypes;
    string value;
    /// <summary>
    /// This field is internal, so code in the same assembly can read and write it directly as well
    /// as through ValueName.
    /// </summary>
    internal string valueName;
    bool locValue;

    [SerializedName("ValueTypes")]
    internal List<string> ValueTypes { get => valueTypes; set => valueTypes = value; }

    /// <summary>
    /// The setter needs this.value because the setter's implicit parameter is also named value.
    /// Plain value = value would assign the parameter to itself and leave the field unchanged.
    /// </summary>
    [SerializedName("Value")]
    internal string Value { get => value; set => this.value = value; }

    [SerializedName("ValueName")]
    internal string ValueName { get => valueName; set => valueName = value; }

    [SerializedName("LocValue")]
    internal bool LocValue { get => locValue; set => locValue = value; }
}

/// <summary>
/// Publishing preferences. Every publish flag defaults to false, so nothing is marked for
/// publishing until a flag is set.
/// </summary>
internal sealed class PublishSettings2
{
    bool publishAlias = false;
    string publicAlias = string.Empty;
    bool publishProBadge = false;
    /// <summary>
    /// OptimizationIndex has no initializer and stays null until assigned, independent of the
    /// PublishOptimizationIndex flag.
    /// </summary>
    ConfigEntry3 optimizationIndex;
    bool publishOptimizationIndex = false;

    [SerializedName("publish_alias")]
    public bool PublishAlias { get => publishAlias; set => publishAlias = value; }

    [SerializedName("public_alias")]
    public string PublicAlias { get => publicAlias; set => publicAlias = value; }

    [SerializedName("publish_pro_badge")]
    public bool PublishProBadge { get => publishProBadge; set => publishProBadge = value; }

    [SerializedName("optimization_index")]
    public ConfigEntry3 OptimizationIndex { get => optimizationIndex; set => optimizationIndex = value; }

    [SerializedName("publish_optimization_index")]
    public bool PublishOptimizationIndex { get => publishOptimizationIndex; set => publishOptimizationIndex = value; }
}

/// <summary>
/// The static features field is created once, when the type is first used, and every reader in the
/// process shares that one collection.
/// </summary>
public sealed partial class AppFeatureHost
{
    static AppFeatureCollection features = new AppFeatureCollection();

    /// <summary>
    /// The home page's tiles: one per navigation entry, each opening its page.
    /// </summary>
    public static AppFeatureCollection Features
    {
        get
        {
            features.AppFeatureVMs ??= new ObservableCollection<PolicyViewModel>(NavigationRegistry.Entries.Select(entry => new PolicyViewModel
            {
                Label = entry.Name,
                IsPolicyEnabled = true,
                NavigateTo = new RelayCommand(async () => await entry.OpenAsync()),
            }));
            return features;
        }
    }

    public sealed class AppFeatureCollection : ObservableModel
    {
        /// <summary>
        /// AppFeatureVMs is null until assigned, and its setter replaces the whole collection
        /// without raising a change notification.
        /// </summary>
        ObservableCollection<PolicyViewModel> appFeatureVMs;

        public ObservableCollection<PolicyViewModel> AppFeatureVMs { get => appFeatureVMs; set => appFeatureVMs = value; }
    }
}

/// <summary>
/// One revision of a piece of content, with a base hash, its own hash and a long revision number.
/// Nothing here computes the hashes or checks that they match Content.
/// </summary>
internal sealed class ContentRevision
{
    string baseSha256;
    string id;
    long revision;
    string sha256;
    string content;

    public string BaseSha256 { get => baseSha256; set => baseSha256 = value; }
    public string Id { get => id; set => id = value; }
    public long Revision { get => revision; set => revision = value; }
    public string Sha256 { get => sha256; set => sha256 = value; }
    public string Content { get => content; set => content = value; }
}

/// <summary>
/// Store product details whose keys match the C# property names exactly. The object-typed
/// properties hold whatever value they are given, with no shape checks.
/// </summary>
public sealed class StoreProductDetails
{
    string developerName;
    object displayPlatformProperties;
    string publisherName;
    string publisherWebsiteUri;
    string supportUri;
    object eligibilityProperties;
    /// <summary>
    /// The list properties have no initializers and stay null until assigned, so readers must
    /// handle null before enumerating them.
    /// </summary>
    List<object> franchises;
    List<PackageImage> images;
    List<object> videos;
    string productDescription;
    string productTitle;
    string shortTitle;
    string sortTitle;
    string shortDescription;
    List<SearchTitle> searchTitles;
    string voiceTitle;
    object renderGroupDetails;
    List<object> productDisplayRanks;
    string language;
    List<string> markets;

    [SerializedName("DeveloperName")]
    public string DeveloperName { get => developerName; set => developerName = value; }

    [SerializedName("DisplayPlatformProperties")]
    public object DisplayPlatformProperties { get => displayPlatformProperties; set => displayPlatformProperties = value; }

    [SerializedName("PublisherName")]
    public string PublisherName { get => publisherName; set => publisherName = value; }

    [SerializedName("PublisherWebsiteUri")]
    public string PublisherWebsiteUri { get => publisherWebsiteUri; set => publisherWebsiteUri = value; }

    [SerializedName("SupportUri")]
    public string SupportUri { get => supportUri; set => supportUri = value; }

    [SerializedName("EligibilityProperties")]
    public object EligibilityProperties { get => eligibilityProperties; set => eligibilityProperties = value; }

    [SerializedName("Franchises")]
    public List<object> Franchises { get => franchises; set => franchises = value; }

    [SerializedName("Images")]
    public List<PackageImage> Images { get => images; set => images = value; }

    [SerializedName("Videos")]
    public List<object> Videos { get => videos; set => videos = value; }

    [SerializedName("ProductDescription")]
    public string ProductDescription { get => productDescription; set => productDescription = value; }

    [SerializedName("ProductTitle")]
    public string ProductTitle { get => productTitle; set => productTitle = value; }

    [SerializedName("ShortTitle")]
    public string ShortTitle { get => shortTitle; set => shortTitle = value; }

    [SerializedName("SortTitle")]
    public string SortTitle { get => sortTitle; set => sortTitle = value; }

    [SerializedName("ShortDescription")]
    public string ShortDescription { get => shortDescription; set => shortDescription = value; }

    [SerializedName("SearchTitles")]
    public List<SearchTitle> SearchTitles { get => searchTitles; set => searchTitles = value; }

    [SerializedName("VoiceTitle")]
    public string VoiceTitle { get => voiceTitle; set => voiceTitle = value; }

    [SerializedName("RenderGroupDetails")]
    public object RenderGroupDetails { get => renderGroupDetails; set => renderGroupDetails = value; }

    [SerializedName("ProductDisplayRanks")]
    public List<object> ProductDisplayRanks { get => productDisplayRanks; set => productDisplayRanks = value; }

    [SerializedName("Language")]
    public string Language { get => language; set => language = value; }

    [SerializedName("Markets")]
    public List<string> Markets { get => markets; set => markets = value; }
}
