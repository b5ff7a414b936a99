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
using System.Threading;
using System.Windows;
using System.Windows.Media;
using App.Views;
using Microsoft.Win32;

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
    /// Get-only auto-properties like this can be assigned only in a constructor or initializer, so
    /// the bound reference cannot be swapped later.
    /// </summary>
    public ObservableCollection<BiosSetting2> Settings {
        get;
    }
    public ObservableCollection<BackupRecord> Backups {
        get;
    }
    public ObservableCollection<SettingsTreeNode> NavigationRoots {
        get;
    }
    public ObservableCollection<SettingsTreeNode> CurrentCategoryItems {
        get;
    }
    public ObservableCollection<NavigationItem2> SelectedNodeBreadcrumbs {
        get;
    }
    public RelayCommand DetectCommand {
        get;
    }
    public RelayCommand RefreshProfileCommand {
        get;
    }
    public RelayCommand ApplyChangesCommand {
        get;
    }
    public RelayCommand RestoreBackupCommand {
        get;
    }
    public RelayCommand RefreshBackupsCommand {
        get;
    }
    public RelayCommand CopyProfileDiagnosticsCommand {
        get;
    }
    public RelayCommand OpenCategoryCommand {
        get;
    }
    public RelayCommand GoCategoryBackCommand {
        get;
    }
    public double AnimationOpacity {
        get;
    }
    public Visibility AnimationVisibility {
        get;
    }
    public double MainOpacity {
        get;
    }
    /// <summary>
    /// The private setter means only this class can change the busy flag; the view can read it but
    /// never write it.
    /// </summary>
    public bool IsBusy {
        get;
        private set;
    }
    public bool IsSupported {
        get;
        private set;
    }
    public string SupportReason {
        get;
        private set;
    }
    public string StatusMessage {
        get;
        private set;
    }
    public string LastBackupPath {
        get;
        private set;
    }
    /// <summary>
    /// A public setter lets a two-way WPF binding write the chosen mode straight back into the view
    /// model.
    /// </summary>
    public StartupMode SelectedWorkMode {
        get;
        set;
    }
    public bool IsCurrentPcMode {
        get;
    }
    public bool IsEditorMode {
        get;
    }
    public SettingsDisplayMode SelectedSettingsDisplayMode {
        get;
        set;
    }
    public bool IsDetectStateVisible {
        get;
    }
    public bool HasProfileLoadError {
        get;
    }
    public bool IsProfileFailureVisible {
        get;
    }
    public bool IsWorkspaceVisible {
        get;
    }
    public bool HasFirmwareSchema {
        get;
    }
    public bool IsFirmwareNavigation {
        get;
    }
    public NavigationMode SelectedNavigationMode {
        get;
        set;
    }
    public string MotherboardSummary {
        get;
    }
    public string BiosVersionSummary {
        get;
    }
    public string ProfileErrorMessage {
        get;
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
    public bool HasPendingChanges {
        get;
    }
    /// <summary>
    /// Exposed through IReadOnlyDictionary, so callers holding this type can read pending edits but
    /// get no Add or Remove members.
    /// </summary>
    public IReadOnlyDictionary<string, string> PendingChanges {
        get;
    }
    public SettingsTreeNode CurrentCategoryContext {
        get;
        private set;
    }
    public string CurrentCategoryTitle {
        get;
    }
    public bool CanGoCategoryBack {
        get;
    }
    public SettingsTreeNode SelectedNode {
        get;
        private set;
    }
    /// <summary>
    /// Public setter, so a bound search box can write the query into the view model as the user
    /// types.
    /// </summary>
    public string SearchQuery {
        get;
        set;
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
