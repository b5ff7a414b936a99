/*
 * Declares the state a firmware-settings screen binds to, plus small record types for devices,
 * disks, backups, plugins, status rows and validation errors. DeviceSettingsViewModel keeps edits
 * in a string-keyed dictionary, separate from the list of loaded settings. It exposes observable
 * collections for settings, backups and the category tree, and a RelayCommand for each action the
 * screen offers. The category tree is indexed three ways, all by string id: node by id, child ids
 * per id and ancestor ids per id. The other classes are plain property bags with little or no
 * behaviour of their own.
 */
#pragma warning disable CA1416, CS0414, CS0067, CS8073, CS0169, CS0219, CS4014, CS0108, CS0105, CS8602, CS8620, CS1998, CS0103
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using App.Views;
using Microsoft.Win32;
using Newtonsoft.Json;

public sealed partial class DeviceSettingsViewModel : ObservableModel {
    /// <summary>
    /// These service references are readonly, so each one stays fixed for the whole life of the
    /// instance once construction assigns it.
    /// </summary>
    private readonly PackageService packageService;
    private readonly OptimizationCatalog optimizationCatalog;
    private readonly LogParser logParser;
    private readonly CommandFilter commandFilter;
    private readonly PackageStore packageStore;
    private readonly PackageGraph packageGraph;
    private readonly ConfigStore configStore;
    /// <summary>
    /// One readonly CancellationTokenSource serves the instance; once it is cancelled it cannot be
    /// reset, so any token taken from it stays cancelled afterwards.
    /// </summary>
    private readonly CancellationTokenSource cancellationSource;
    /// <summary>
    /// Edits are held as key-to-new-value strings; dictionary keys are unique, so a second edit to
    /// the same key replaces the first instead of adding an entry.
    /// </summary>
    private readonly Dictionary<string, string> pendingChanges;
    private readonly List<BiosSetting2> allSettings;
    /// <summary>
    /// Static, so one set is shared by every instance of the view model rather than held per
    /// instance.
    /// </summary>
    private static readonly HashSet<string> knownKeys;
    private bool isInitialized;
    private bool isLoading;
    private string supportReason;
    private string statusMessage;
    private string lastBackupPath;
    private StartupMode selectedWorkMode;
    private SettingsDisplayMode selectedSettingsDisplayMode;
    private NavigationMode selectedNavigationMode;
    private SettingsTreeNode currentCategoryContext;
    private SettingsTreeNode selectedNode;
    private SettingsContainer loadedSettings;
    private long refreshVersion;
    /// <summary>
    /// The child and ancestor maps store ids, not nodes, so resolving them goes through nodeLookup;
    /// an id listed there but absent from nodeLookup has no node to resolve to.
    /// </summary>
    private Dictionary<string, SettingsTreeNode> nodeLookup;
    private Dictionary<string, List<string>> nodeChildren;
    private Dictionary<string, List<string>> nodeAncestors;
    /// <summary>
    /// Readonly only fixes which list is referenced; its contents can still grow and shrink.
    /// </summary>
    private readonly List<string> categoryHistory;
    private SessionState sessionState;
    private HardwareResult hardwareResult;
    private ErrorResult lastError;
    private FormSchema formSchema;
    /// <summary>
    /// These collections are readonly ObservableCollection instances, so WPF bindings attached to
    /// them keep watching the same object and see add, remove and reset notifications.
    /// </summary>
    private readonly ObservableCollection<BiosSetting2> settings;
    private readonly ObservableCollection<BackupRecord> backups;
    private readonly ObservableCollection<SettingsTreeNode> navigationRoots;
    private readonly ObservableCollection<SettingsTreeNode> currentCategoryItems;
    private readonly ObservableCollection<NavigationItem2> selectedNodeBreadcrumbs;
    /// <summary>
    /// Each command field is readonly, so a button bound to a command keeps the same instance for
    /// the life of the view model.
    /// </summary>
    private readonly RelayCommand detectCommand;
    private readonly RelayCommand refreshProfileCommand;
    private readonly RelayCommand applyChangesCommand;
    private readonly RelayCommand restoreBackupCommand;
    private readonly RelayCommand refreshBackupsCommand;
    private readonly RelayCommand copyProfileDiagnosticsCommand;
    private readonly RelayCommand openCategoryCommand;
    private readonly RelayCommand goCategoryBackCommand;
    private string searchQuery;
    /// <summary>
    /// The folder of the firmware settings file and of its backups.
    /// </summary>
    private readonly string folder;

    /// <summary>
    /// The program's firmware folder, and its BIOS link, which reaches no firmware setup interface
    /// here; the firmware recommendations write through them too.
    /// </summary>
    internal static string FirmwareFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "firmware");
    internal static readonly IDeviceLink FirmwareLink = new TextBase("This machine offers the program no firmware setup interface: firmware settings can't be read from or written to the BIOS here.");

    public DeviceSettingsViewModel() : this(FirmwareFolder, FirmwareLink)
    {
    }

    /// <summary>
    /// The screen over the BIOS link given and the settings file of the folder given
    /// (settings.json, a SettingsContainer: the firmware's settings as their export holds them).
    /// </summary>
    public DeviceSettingsViewModel(string folder, IDeviceLink deviceLink) {
        this.folder = folder;
        packageService = new PackageService(deviceLink);
        cancellationSource = new CancellationTokenSource();
        pendingChanges = new Dictionary<string, string>();
        allSettings = new List<BiosSetting2>();
        categoryHistory = new List<string>();
        nodeLookup = new Dictionary<string, SettingsTreeNode>();
        nodeChildren = new Dictionary<string, List<string>>();
        nodeAncestors = new Dictionary<string, List<string>>();
        settings = new ObservableCollection<BiosSetting2>();
        backups = new ObservableCollection<BackupRecord>();
        navigationRoots = new ObservableCollection<SettingsTreeNode>();
        currentCategoryItems = new ObservableCollection<SettingsTreeNode>();
        selectedNodeBreadcrumbs = new ObservableCollection<NavigationItem2>();
        detectCommand = new RelayCommand(async _ => await RunAsync(DetectAsync), _ => !IsBusy);
        refreshProfileCommand = new RelayCommand(_ => RefreshProfile(), _ => !IsBusy);
        applyChangesCommand = new RelayCommand(async _ => await RunAsync(ApplyChangesAsync), _ => !IsBusy && HasPendingChanges);
        restoreBackupCommand = new RelayCommand(backup => Run(() => RestoreBackup(backup as BackupRecord ?? Backups.FirstOrDefault())), _ => !IsBusy && Backups.Count > 0);
        refreshBackupsCommand = new RelayCommand(_ => Run(RefreshBackups));
        copyProfileDiagnosticsCommand = new RelayCommand(_ => Run(() => {
            Clipboard.SetText(BuildDiagnostics());
            StatusMessage = "Diagnostics copied to the clipboard.";
        }));
        openCategoryCommand = new RelayCommand(node => {
            if (CurrentCategoryContext != null)
                categoryHistory.Add(CurrentCategoryContext.Id);
            ShowCategory(node as SettingsTreeNode);
        }, node => node is SettingsTreeNode);
        goCategoryBackCommand = new RelayCommand(_ => {
            string id = categoryHistory.LastOrDefault();
            if (id != null)
                categoryHistory.RemoveAt(categoryHistory.Count - 1);
            ShowCategory(id == null ? null : nodeLookup.GetValueOrDefault(id));
        }, _ => CanGoCategoryBack);
    }
    /// <summary>
    /// Each collection and command is created once by the constructor, so the bound reference
    /// cannot be swapped later.
    /// </summary>
    public ObservableCollection<BiosSetting2> Settings => settings;
    public ObservableCollection<BackupRecord> Backups => backups;
    public ObservableCollection<SettingsTreeNode> NavigationRoots => navigationRoots;
    public ObservableCollection<SettingsTreeNode> CurrentCategoryItems => currentCategoryItems;
    public ObservableCollection<NavigationItem2> SelectedNodeBreadcrumbs => selectedNodeBreadcrumbs;
    public RelayCommand DetectCommand => detectCommand;
    public RelayCommand RefreshProfileCommand => refreshProfileCommand;
    public RelayCommand ApplyChangesCommand => applyChangesCommand;
    public RelayCommand RestoreBackupCommand => restoreBackupCommand;
    public RelayCommand RefreshBackupsCommand => refreshBackupsCommand;
    public RelayCommand CopyProfileDiagnosticsCommand => copyProfileDiagnosticsCommand;
    public RelayCommand OpenCategoryCommand => openCategoryCommand;
    public RelayCommand GoCategoryBackCommand => goCategoryBackCommand;
    public double AnimationOpacity => IsBusy ? 1 : 0;
    public Visibility AnimationVisibility => IsBusy ? Visibility.Visible : Visibility.Collapsed;
    public double MainOpacity => IsBusy ? 0.5 : 1;
    /// <summary>
    /// The private setter means only this class can change the busy flag; the view can read it but
    /// never write it.
    /// </summary>
    public bool IsBusy {
        get => isLoading;
        private set {
            SetProperty(ref isLoading, value);
            OnPropertyChanged(nameof(AnimationOpacity));
            OnPropertyChanged(nameof(AnimationVisibility));
            OnPropertyChanged(nameof(MainOpacity));
        }
    }
    public bool IsSupported {
        get;
        private set;
    }
    public string SupportReason {
        get => supportReason;
        private set => SetProperty(ref supportReason, value);
    }
    public string StatusMessage {
        get => statusMessage;
        private set => SetProperty(ref statusMessage, value);
    }
    public string LastBackupPath {
        get => lastBackupPath;
        private set => SetProperty(ref lastBackupPath, value);
    }
    /// <summary>
    /// A public setter lets a two-way WPF binding write the chosen mode straight back into the view
    /// model.
    /// </summary>
    public StartupMode SelectedWorkMode {
        get => selectedWorkMode;
        set {
            SetProperty(ref selectedWorkMode, value);
            OnPropertyChanged(nameof(IsCurrentPcMode));
            OnPropertyChanged(nameof(IsEditorMode));
        }
    }
    public bool IsCurrentPcMode => SelectedWorkMode == StartupMode.CurrentPc;
    public bool IsEditorMode => SelectedWorkMode == StartupMode.Editor;
    public SettingsDisplayMode SelectedSettingsDisplayMode {
        get;
        set;
    }
    public bool IsDetectStateVisible => isInitialized && !IsSupported;
    public bool HasProfileLoadError => ProfileErrorMessage != null;
    public bool IsProfileFailureVisible => HasProfileLoadError;
    public bool IsWorkspaceVisible => allSettings.Count > 0;
    public bool HasFirmwareSchema => formSchema != null;
    public bool IsFirmwareNavigation {
        get;
    }
    public NavigationMode SelectedNavigationMode {
        get;
        set;
    }
    public string MotherboardSummary {
        get;
        private set;
    }
    public string BiosVersionSummary {
        get;
        private set;
    }
    public string ProfileErrorMessage {
        get;
        private set;
    }
    public string ProfileErrorCode {
        get;
    }
    public bool ShowAsusHiiFix {
        get;
    }
    public bool ShowDriverFailureFix {
        get;
    }
    public bool HasPendingChanges => pendingChanges.Count > 0;
    /// <summary>
    /// Exposed through IReadOnlyDictionary, so callers holding this type can read pending edits but
    /// get no Add or Remove members.
    /// </summary>
    public IReadOnlyDictionary<string, string> PendingChanges => pendingChanges;
    public SettingsTreeNode CurrentCategoryContext {
        get => currentCategoryContext;
        private set => SetProperty(ref currentCategoryContext, value);
    }
    public string CurrentCategoryTitle => CurrentCategoryContext?.Title ?? "All settings";
    public bool CanGoCategoryBack => CurrentCategoryContext != null;
    public SettingsTreeNode SelectedNode {
        get => selectedNode;
        private set => SetProperty(ref selectedNode, value);
    }
    /// <summary>
    /// Public setter, so a bound search box can write the query into the view model as the user
    /// types.
    /// </summary>
    public string SearchQuery {
        get => searchQuery;
        set {
            SetProperty(ref searchQuery, value);
            ShowSettings();
        }
    }

    private string SettingsFile => Path.Combine(folder, "settings.json");

    private string BackupFolder => Path.Combine(folder, "backups");

    private void Run(Action work) => _ = RunAsync(() => {
        work();
        return Task.CompletedTask;
    });

    private async Task RunAsync(Func<Task> work) {
        IsBusy = true;
        try {
            await work();
        }
        catch (Exception ex) {
            StatusMessage = ex.Message;
        }
        finally {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Asks the BIOS link whether the firmware can be reached, reads the board and BIOS through
    /// WMI, then loads the settings.
    /// </summary>
    private async Task DetectAsync() {
        hardwareResult = await packageService.DetectAsync(cancellationSource.Token);
        IsSupported = hardwareResult.IsSupported;
        SupportReason = hardwareResult.Reason;
        MotherboardSummary = ReadWmi("Win32_BaseBoard", "Manufacturer", "Product");
        BiosVersionSummary = ReadWmi("Win32_BIOS", "Manufacturer", "SMBIOSBIOSVersion", "ReleaseDate");
        isInitialized = true;
        OnPropertyChanged(nameof(IsSupported));
        OnPropertyChanged(nameof(IsDetectStateVisible));
        OnPropertyChanged(nameof(MotherboardSummary));
        OnPropertyChanged(nameof(BiosVersionSummary));
        RefreshProfile();
        StatusMessage = IsSupported ? StatusMessage : SupportReason;
    }

    private static string ReadWmi(string wmiClass, params string[] properties) {
        using System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT " + string.Join(", ", properties) + " FROM " + wmiClass);
        return string.Join(" ", searcher.Get().Cast<System.Management.ManagementBaseObject>().SelectMany(item => properties.Select(name => Convert.ToString(item[name]))));
    }

    /// <summary>
    /// Reads the settings file; edits start empty and the category tree is built again.
    /// </summary>
    private void RefreshProfile() {
        refreshVersion++;
        pendingChanges.Clear();
        allSettings.Clear();
        ProfileErrorMessage = null;
        try {
            loadedSettings = JsonConvert.DeserializeObject<SettingsContainer>(File.ReadAllText(SettingsFile));
            allSettings.AddRange(loadedSettings?.Settings ?? new List<BiosSetting2>());
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is Newtonsoft.Json.JsonException) {
            ProfileErrorMessage = "No firmware settings could be read from " + SettingsFile + ": " + ex.Message;
        }
        foreach (BiosSetting2 setting in allSettings)
            setting.PropertyChanged += OnSettingChanged;
        BuildTree();
        categoryHistory.Clear();
        ShowCategory(null);
        RefreshBackups();
        StatusMessage = ProfileErrorMessage ?? allSettings.Count + " firmware settings loaded.";
        OnPropertyChanged(nameof(ProfileErrorMessage));
        OnPropertyChanged(nameof(HasProfileLoadError));
        OnPropertyChanged(nameof(IsProfileFailureVisible));
        OnPropertyChanged(nameof(IsWorkspaceVisible));
        OnPropertyChanged(nameof(HasPendingChanges));
    }

    /// <summary>
    /// A setting's new value is an edit while it differs from the current one.
    /// </summary>
    private void OnSettingChanged(object sender, PropertyChangedEventArgs e) {
        BiosSetting2 setting = (BiosSetting2)sender;
        if (e.PropertyName != nameof(BiosSetting2.PendingValue))
            return;
        bool changed = setting.PendingValue != null && setting.PendingValue != setting.CurrentValue;
        if (changed)
            pendingChanges[setting.Key] = setting.PendingValue;
        else
            pendingChanges.Remove(setting.Key);
        setting.IsPendingChange = changed;
        setting.ChangeStatusText = changed ? setting.CurrentValue + " -> " + setting.PendingValue : null;
        foreach (SettingsTreeNode node in nodeLookup.Values)
            node.ChangedCount = allSettings.Count(s => s.IsPendingChange && InCategory(s, node.Id));
        OnPropertyChanged(nameof(HasPendingChanges));
    }

    /// <summary>
    /// Backs up the settings file, then hands the edits (changes.json) to the BIOS link; they stay
    /// pending unless it writes them.
    /// </summary>
    private async Task ApplyChangesAsync() {
        Directory.CreateDirectory(BackupFolder);
        string stamp = DateTime.UtcNow.ToString("yyyyMMdd-HHmmssfff");
        BackupRecord backup = new BackupRecord {
            BackupPath = Path.Combine(BackupFolder, stamp + ".json"),
            MetadataPath = Path.Combine(BackupFolder, stamp + ".meta.json"),
            SourceExportPath = SettingsFile,
            CreatedUtc = DateTime.UtcNow,
        };
        File.Copy(SettingsFile, backup.BackupPath);
        File.WriteAllText(backup.MetadataPath, JsonConvert.SerializeObject(backup, Formatting.Indented));
        LastBackupPath = backup.BackupPath;
        RefreshBackups();
        string changes = Path.Combine(folder, "changes.json");
        File.WriteAllText(changes, JsonConvert.SerializeObject(pendingChanges, Formatting.Indented));
        string error = await packageService.WriteAsync(new FileJournal(changes, "changes"), cancellationSource.Token);
        if (error == null)
            RefreshProfile();
        StatusMessage = error == null ? "Changes written; restart the PC to use them. Backup: " + backup.BackupPath : "Backup kept at " + backup.BackupPath + "; the changes were not written: " + error;
    }

    /// <summary>
    /// The backups of the backup folder, newest first.
    /// </summary>
    private void RefreshBackups() {
        backups.Clear();
        if (!Directory.Exists(BackupFolder))
            return;
        foreach (string metadata in Directory.GetFiles(BackupFolder, "*.meta.json").OrderDescending())
            backups.Add(JsonConvert.DeserializeObject<BackupRecord>(File.ReadAllText(metadata)));
    }

    /// <summary>
    /// Each setting whose value the backup holds otherwise becomes an edit back to that value.
    /// </summary>
    private void RestoreBackup(BackupRecord backup) {
        SettingsContainer saved = JsonConvert.DeserializeObject<SettingsContainer>(File.ReadAllText(backup.BackupPath));
        int restored = 0;
        foreach (BiosSetting2 old in saved.Settings ?? new List<BiosSetting2>()) {
            BiosSetting2 setting = allSettings.FirstOrDefault(s => s.Key == old.Key);
            if (setting != null && setting.CurrentValue != old.CurrentValue) {
                setting.PendingValue = old.CurrentValue;
                restored++;
            }
        }
        StatusMessage = restored + " settings differ from the backup of " + backup.CreatedUtc.ToLocalTime() + "; apply to write them back.";
    }

    internal string BuildDiagnostics() => string.Join(Environment.NewLine, new[] {
            "Firmware: " + (IsSupported ? "reachable" : "not reachable: " + SupportReason),
            "Motherboard: " + MotherboardSummary,
            "BIOS: " + BiosVersionSummary,
            "Settings file: " + SettingsFile + " (" + (ProfileErrorMessage ?? allSettings.Count + " settings") + ")",
            "Pending changes: " + pendingChanges.Count,
        }.Concat(pendingChanges.Select(change => "  " + change.Key + " = " + change.Value)).Append("Last backup: " + LastBackupPath));

    /// <summary>
    /// A setting's category: its CategoryPath ("A/B"), else its form set and form titles.
    /// </summary>
    private static string CategoryOf(BiosSetting2 setting) => string.Join("/", (string.IsNullOrEmpty(setting.CategoryPath) ? setting.FormSetTitle + "/" + setting.FormTitle : setting.CategoryPath)
        .Split('/', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));

    private static bool InCategory(BiosSetting2 setting, string id) {
        string category = CategoryOf(setting);
        return category == id || category.StartsWith(id + "/", StringComparison.Ordinal);
    }

    /// <summary>
    /// One node a category path level, indexed by id with its children and ancestors.
    /// </summary>
    private void BuildTree() {
        nodeLookup.Clear();
        nodeChildren.Clear();
        nodeAncestors.Clear();
        navigationRoots.Clear();
        foreach (BiosSetting2 setting in allSettings) {
            string parent = string.Empty;
            foreach (string title in CategoryOf(setting).Split('/', StringSplitOptions.RemoveEmptyEntries)) {
                string id = parent.Length == 0 ? title : parent + "/" + title;
                if (!nodeLookup.TryGetValue(id, out SettingsTreeNode node)) {
                    nodeAncestors[id] = parent.Length == 0 ? new List<string>() : new List<string>(nodeAncestors[parent]) { parent };
                    node = new SettingsTreeNode { Id = id, ParentId = parent, Title = title, FullPath = id, Level = nodeAncestors[id].Count };
                    nodeLookup[id] = node;
                    if (!nodeChildren.TryGetValue(parent, out List<string> children))
                        nodeChildren[parent] = children = new List<string>();
                    children.Add(id);
                    (parent.Length == 0 ? navigationRoots : nodeLookup[parent].Children).Add(node);
                }
                node.SettingsCount++;
                parent = id;
            }
        }
    }

    /// <summary>
    /// Shows a category (null: all) with its sub-categories, its path and the settings under it.
    /// </summary>
    private void ShowCategory(SettingsTreeNode node) {
        CurrentCategoryContext = node;
        SelectedNode = node;
        currentCategoryItems.Clear();
        foreach (SettingsTreeNode child in node?.Children ?? navigationRoots)
            currentCategoryItems.Add(child);
        selectedNodeBreadcrumbs.Clear();
        if (node != null)
            foreach (string id in nodeAncestors[node.Id].Append(node.Id))
                selectedNodeBreadcrumbs.Add(new NavigationItem2 { Id = id, Title = nodeLookup[id].Title });
        OnPropertyChanged(nameof(CurrentCategoryTitle));
        OnPropertyChanged(nameof(CanGoCategoryBack));
        ShowSettings();
    }

    private void ShowSettings() {
        settings.Clear();
        foreach (BiosSetting2 setting in allSettings.Where(s => (CurrentCategoryContext == null || InCategory(s, CurrentCategoryContext.Id))
            && (string.IsNullOrEmpty(SearchQuery) || (s.DisplayName ?? s.Key ?? string.Empty).Contains(SearchQuery, StringComparison.OrdinalIgnoreCase))))
            settings.Add(setting);
    }
    /// <summary>
    /// One entry per setting key, carrying the titles of the form set and the form it sits under.
    /// </summary>
    private sealed class SettingEntry {
        private string key;
        private string formSetTitle;
        private string formTitle;
        public string Key {
            get;
            set;
        }
        public string FormSetTitle {
            get;
            set;
        }
        public string FormTitle {
            get;
            set;
        }
    }
    /// <summary>
    /// A group gathers a list of BiosSetting2 items; its id, title, order and the two form titles
    /// are held only in private fields.
    /// </summary>
    private sealed class SettingsGroup {
        private string id;
        private string title;
        private int order;
        private string formSetTitle;
        private string formTitle;
        private SettingsContainer source;
        private List<BiosSetting2> settings;
        public List<BiosSetting2> Settings {
            get;
            set;
        }
    }
    /// <summary>
    /// A dated list of SettingEntry records; GeneratedAtUtc is a DateTime, and the name states UTC,
    /// though nothing here enforces the DateTimeKind.
    /// </summary>
    private sealed class SettingsDocument {
        private DateTime generatedAtUtc;
        private List<SettingEntry> entries;
        public DateTime GeneratedAtUtc {
            get;
            set;
        }
        public List<SettingEntry> Entries {
            get;
            set;
        }
    }
    private sealed class SettingValue {
        private string key;
        private string value;
    }
}
/// <summary>
/// A firmware entry pairs an id and display name with a kind; current value, default value,
/// modified flag and rule are held only in private fields.
/// </summary>
public sealed class FirmwareEntry {
    private string id;
    private string displayName;
    private ContextMenuTarget kind;
    private string description;
    private string currentValue;
    private string defaultValue;
    private bool isModified;
    private RuleRecordItem rule;
    public string Id {
        get;
        set;
    }
    public string DisplayName {
        get;
        set;
    }
    public ContextMenuTarget Kind {
        get;
        set;
    }
}
internal sealed partial class ProfileInfo {
    private readonly Guid id;
    private readonly string key;
    private readonly CommandCall title;
    private readonly bool isReadOnly;
    private readonly SettingValueType2 valueType;
    private readonly RangeSpec range;
    /// <summary>
    /// Nullable limits and default keep "not given" (null) apart from a real value of 0, which a
    /// plain uint could not express.
    /// </summary>
    private readonly uint? minimum;
    private readonly uint? maximum;
    private readonly uint? step;
    private readonly uint? defaultValue;
    /// <summary>
    /// Nullable flags give three states: true, false, or unknown when null.
    /// </summary>
    private readonly bool? isEnabled;
    private readonly bool? isVisible;
    /// <summary>
    /// Init accessors allow setting only during construction or an object initializer; the values
    /// are fixed afterwards.
    /// </summary>
    public Guid Id {
        get;
        init;
    }
    public CommandCall Title {
        get;
        init;
    }
}
/// <summary>
/// Holds the outcome of a command sent through LibreHardwareMonitor's PawnIo Ryzen SMU types:
/// command status, optional error code and response status, the command number, its uint arguments
/// and a message.
/// </summary>
internal sealed class RyzenSmuResult {
    private readonly LibreHardwareMonitor.PawnIo.RyzenSmuCommandStatus status;
    private readonly int? errorCode;
    private readonly LibreHardwareMonitor.PawnIo.RyzenSmuResponseStatus? responseStatus;
    private readonly uint command;
    private readonly IReadOnlyList<uint> arguments;
    private readonly string message;
    public LibreHardwareMonitor.PawnIo.RyzenSmuCommandStatus Status {
        get;
        init;
    }
}
/// <summary>
/// Describes one device and its driver; public get/set properties let any holder of the object
/// change these fields.
/// </summary>
public sealed partial class DeviceInfo {
    private string id;
    private string name;
    private string manufacturer;
    private string driverName;
    private string status;
    private string deviceClass;
    private string driverVersion;
    private string driverDate;
    private string hardwareId;
    private bool isEnabled;
    private bool hasProblem;
    public string Id {
        get;
        set;
    }
    public string Name {
        get;
        set;
    }
    public string Manufacturer {
        get;
        set;
    }
    public string DriverName {
        get;
        set;
    }
    public string Status {
        get;
        set;
    }
}
internal sealed class DiskInventory {
    /// <summary>
    /// A public static list, so one instance is shared across the process and anything in the
    /// assembly can replace or change it.
    /// </summary>
    public static List<DiskInventory.DiskInfo> diskGroups;
    /// <summary>
    /// Per-disk figures are doubles; no code here computes usedPercent from totalSize and
    /// freeSpace.
    /// </summary>
    public sealed class DiskInfo {
        private string diskName;
        private string model;
        private double totalSize;
        private double freeSpace;
        private double usedPercent;
        public string DiskName {
            get;
            set;
        }
    }
}
/// <summary>
/// Name overrides with a setter, while Description and IsPro override as get-only and keep whatever
/// the type assigns at construction.
/// </summary>
internal sealed class UpgradeablePlugin : ToolItemBase {
    public override string Name {
        get;
        set;
    }
    public override string Description {
        get;
    }
    public override bool IsPro {
        get;
    }
    public UpgradeablePlugin(string name, string description) {
        Name = name;
        Description = description;
    }
    protected override bool IsApplicable() => !string.IsNullOrEmpty(Name);
    protected override object GetPayload() => Name;
    /// <summary>
    /// The registry clean: removes the shell's MuiCache entries and the App Paths keys of the
    /// current user that name a program file that no longer exists.
    /// </summary>
    protected override System.Threading.Tasks.Task RunAsync() => System.Threading.Tasks.Task.Run(() => {
        using (RegistryKey muiCache = Registry.CurrentUser.OpenSubKey(@"Software\Classes\Local Settings\Software\Microsoft\Windows\Shell\MuiCache", true)) {
            foreach (string value in muiCache?.GetValueNames() ?? Array.Empty<string>()) {
                int dot = value.LastIndexOf('.');
                string file = dot > 0 ? value.Substring(0, dot) : value;
                if (Path.IsPathFullyQualified(file) && !File.Exists(file)) {
                    muiCache.DeleteValue(value, false);
                }
            }
        }
        using (RegistryKey appPaths = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths", true)) {
            foreach (string name in appPaths?.GetSubKeyNames() ?? Array.Empty<string>()) {
                string file;
                using (RegistryKey key = appPaths.OpenSubKey(name)) {
                    file = (key?.GetValue(null) as string)?.Trim('"');
                }
                if (!string.IsNullOrEmpty(file) && Path.IsPathFullyQualified(file) && !File.Exists(file)) {
                    appPaths.DeleteSubKeyTree(name, false);
                }
            }
        }
    });
}
/// <summary>
/// A display name with a selection flag; the flag is readonly, so it cannot change after
/// construction.
/// </summary>
internal sealed class DisplayItem {
    private readonly bool isSelected;
    private readonly string displayName;
    public string DisplayName {
        get;
    }
}
/// <summary>
/// A status row whose secondary text, colour and opacity have private setters, so only the row
/// itself updates them; SolidColorBrush is a WPF object tied to its creating thread unless frozen.
/// </summary>
internal sealed class StatusItem : ObservableModel {
    private readonly string name;
    private int state;
    private string secondaryText;
    private SolidColorBrush secondaryColor;
    private double secondaryOpacity;
    private readonly CloudFileItem item;
    public string Name {
        get;
    }
    public string SecondaryText {
        get;
        private set;
    }
    public SolidColorBrush SecondaryColor {
        get;
        private set;
    }
    public double SecondaryOpacity {
        get;
        private set;
    }
}
/// <summary>
/// Ties a backup file to its metadata file and the export it came from, plus a creation time in
/// UTC.
/// </summary>
public sealed class BackupRecord {
    private string backupPath;
    private string metadataPath;
    private string sourceExportPath;
    private System.DateTime createdUtc;
    public string BackupPath {
        get;
        set;
    }
    public string MetadataPath {
        get;
        set;
    }
    public string SourceExportPath {
        get;
        set;
    }
    public System.DateTime CreatedUtc {
        get;
        set;
    }
}
[Frozen]
internal sealed class DeviceDescriptor : DescriptorBase2, IEquatable<DeviceDescriptor> {
    private readonly NumericValue id;
    private readonly string name;
    private readonly CompositeKey path;
    private readonly ulong flags;
    /// <summary>
    /// Nullable parent id: null marks a descriptor that has no parent set.
    /// </summary>
    private readonly NumericValue? parentId;
    [NullableFlags(1)]
    protected Type ContractType {
        [TargetKind(1)]
        get;
    }
    public NumericValue Id {
        get;
        init;
    }
    public string Name {
        get;
        init;
    }
    public CompositeKey Path {
        get;
        init;
    }
    public bool Equals(DeviceDescriptor? other) =>
        other != null && id.Equals(other.id) && string.Equals(name, other.name, StringComparison.Ordinal) && flags == other.flags && Nullable.Equals(parentId, other.parentId);
}
/// <summary>
/// Reason and Code have internal setters, so only code in this assembly can set them; code outside
/// can only read them.
/// </summary>
public sealed class ValidationError : ConfigBase2 {
    private string reason;
    private int code;
    public override MessageType Type {
        get;
    }
    public string Reason {
        get;
        internal set;
    }
    public int Code {
        get;
        internal set;
    }
}
