/*
 * Declares the fields of many types whose logic is not in this file, plus two working parts:
 * IconCache, which turns a file's icon into a frozen WPF bitmap, and DashboardPage, which lists
 * pending tweaks and applies them. On the page, the constructor starts LoadAsync. LoadAsync fills
 * the shared pending list and groups the tweaks' warnings into entries. Cancel removes the tweaks
 * named in one entry from pending, and ApplyAsync works through pending, dropping each tweak it
 * applies. The isLoading and isApplying flags stop a load and an apply from overlapping.
 * ShowStatus redraws the status, the pending names and the error messages after every change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Xml;
using Material.Icons;

internal partial class XmlConfigNode : IStoreBase
{
    private readonly XmlNode node;
    private List<IStoreBase> children;
    private List<IStoreBase> attributes;
}

internal static class ProcessQueryCache
{
    /// <summary>
    /// Readonly struct, so every field is fixed once a value is built and copies cannot diverge.
    /// </summary>
    private readonly struct ProcessRecord
    {
        private readonly int id;
        private readonly int parentId;
        private readonly string name;
    }
}

internal static class ServiceQueryCache
{
}

internal sealed class CommandArguments
{
    /// <summary>
    /// Public static and writable, so the process shares one array and any code can replace it.
    /// </summary>
    public static string[] Arguments;
}

internal static class AsyncHelpers4
{
}

public sealed class HardwareSettingsStore : ConfiguredService
{
    private readonly List<uint> settingIds;
}

/// <summary>
/// Explicit values keep each number stable if members are reordered; default(StabilityTestResult)
/// is 0, which reads as Passed.
/// </summary>
internal enum StabilityTestResult : int
{
    Passed = 0,
    CandidateInstability = 1,
    SystemInstabilityAmbiguous = 2,
    InfrastructureFailure = 3,
    EnvironmentalAbort = 4,
    Cancelled = 5,
}

internal readonly struct VersionTriplet
{
    private readonly string major;
    private readonly string minor;
    private readonly string patch;
}

internal sealed class OptionSet
{
    private readonly bool enabled;
    private readonly string name;
    private readonly IReadOnlyDictionary<int, ProcessRule> rules;
}

internal static class FilterCache2
{
}

internal sealed class CalibrationLimits
{
    /// <summary>
    /// Each bound is nullable, so a missing bound (null) stays distinct from a bound of 0.
    /// </summary>
    private readonly float? minTemperature;
    private readonly float? maxTemperature;
    private readonly float? minPower;
    private readonly float? maxPower;
    private readonly float? minClock;
    private readonly float? maxClock;
    private readonly float? minVoltage;
    private readonly float? maxVoltage;
}

internal static class SharedStateHolder
{
    /// <summary>
    /// Static readonly fixes the reference after type initialization, but the object it points to
    /// can still change.
    /// </summary>
    private static readonly SharedState state;
}

internal static partial class LookupTables
{
    internal static readonly long BuildTimestamp;
    private static readonly int[] valueTable;
    private static readonly int[] altTable;
}

internal static class PatternIndex
{
    private static readonly Dictionary<string, string[]> patterns;
}

internal interface IReportSource
{
    ISensorReader BuildReport();
}

internal class ItemPicker : SettingBase
{
    private SettingBase primary;
    private SettingBase secondary;
    private ContractBase contract;
    private bool? selected;
    private PickMode? mode;
    private PickScope? scope;
}

internal sealed class ConnectionOptions
{
    private readonly bool enabled;
    private readonly RunRequest request;
    private readonly TimeSpan timeout;
}

internal sealed class EntryBatch
{
    private readonly IReadOnlyList<RecordSnapshot> records;
    private readonly IReadOnlyList<string> messages;
    private readonly int count;
}

/// <summary>
/// default(SmuGeneration) is 0, so an unset field reads as Unknown.
/// </summary>
internal enum SmuGeneration : int
{
    Unknown = 0,
    RsmuG1 = 1,
    RsmuG2 = 2,
    RsmuApu = 3,
    RsmuG3 = 4,
}

internal enum TuningParameter2 : int
{
    Ppt = 0,
    Tdc = 1,
    Edc = 2,
    PboThermalLimit = 3,
    PboScalarMultiplier = 4,
    PboBoostOverride = 5,
    ManualOcFreqPerCore = 6,
    ManualOcFreqAllCore = 7,
    CurveOptimizerAllCore = 8,
    CurveOptimizerPerCore = 9,
    CurveOptimizerPerCcd = 10,
    CurveOptimizerReadback = 11,
    GfxCurveOptimizer = 12,
    CurveShaper = 13,
    ExpoStatus = 14,
    ExpoActivate = 15,
    FirmwareCapabilityProbe = 16,
}

/// <summary>
/// Explicit values; default(RegistrationResult) is 0, which reads as Registered.
/// </summary>
internal enum RegistrationResult : int
{
    Registered = 0,
    AlreadyRegistered = 1,
    Removed = 2,
    NotRegistered = 3,
    Denied = 4,
    Failed = 5,
}

/// <summary>
/// default(PackageStatus) is 0, which reads as Available, so an unset status is not a failure
/// value.
/// </summary>
internal enum PackageStatus : int
{
    Available = 0,
    AvailableDevelopment = 1,
    PackageNotImported = 2,
    PackageMissing = 3,
    IntegrityFailure = 4,
    SignatureInvalid = 5,
    EnvironmentInvalid = 6,
    DevelopmentOverrideInvalid = 7,
    ContractMismatch = 8,
}

internal sealed class PackageLoader
{
    /// <summary>
    /// Static, so one lock object is shared by every PackageLoader instance.
    /// </summary>
    private static readonly object syncRoot;
    private readonly string packagePath;
    private readonly Func<string, byte[]> readBytes;
    private readonly Func<string, ProbeOptions> readManifest;
    private readonly bool allowDevelopment;
}

public static partial class IconCatalog
{
    public static readonly IReadOnlyDictionary<string, int> ValueIndexes;
    public static readonly IReadOnlyDictionary<string, int> AltValueIndexes;
    public static readonly Dictionary<string, MaterialIconKind> IconKinds;
}

internal sealed class TextureInfo
{
    private readonly string name;
    private readonly int width;
    private readonly int height;
    private readonly int depth;
}

internal sealed class GridLayout
{
    private readonly string name;
    private readonly int columnCount;
    private readonly IReadOnlyList<string> columnLabels;
    private readonly IReadOnlyList<string> rowLabels;
    private readonly int spacing;
    private readonly bool showHeaders;
    private readonly bool showLines;
    private readonly bool stretch;
    private readonly bool wrap;
}

internal class ContainerNode : XmlObjectWrapper
{
    private List<IStoreBase> children;
}

internal sealed class RetryPolicy3 : RetryPolicyBase
{
    private int attempts;
    private readonly bool enabled;
}

public sealed class DriverSettingsRecord
{
    public uint Flags;
    public List<PacketBuffer> Buffers;
    public uint Mask;
    public NvidiaX.NVIDIA.Native.NVAPI.NVDRS_SETTING_TYPE SettingType;
}

public sealed class ReleaseInfo4
{
    private string version;
    private string title;
    private string notes;
    private int major;
    private int minor;
}

public sealed class DeviceReport
{
    private string machineName;
    private string osName;
    private string osVersion;
    private string cpuName;
    private string gpuName;
    private string boardName;
    private string memory;
    private string biosVersion;
    private string driverVersion;
    private List<SensorInfo> sensors;
    private List<PluginManifest> plugins;
    private List<StorageDeviceInfo> drives;
}

internal static class FileSearch
{
}

internal sealed class PluginEntry
{
    private readonly string name;
    private readonly int version;
    private readonly string path;
}

internal sealed partial class FileLogger
{
    private readonly string directory;
    private readonly string fileName;

    private sealed partial class LogFileWriter : IDisposable
    {
        private readonly FileStream stream;
        private int writtenCount;

        /// <summary>
        /// Disposes only the stream; writtenCount is left as it was.
        /// </summary>
        public void Dispose() => stream.Dispose();
    }
}

/// <summary>
/// default(ComparisonStatus) is 0, which reads as NotApplicable.
/// </summary>
internal enum ComparisonStatus : int
{
    NotApplicable = 0,
    Observed = 1,
    Mismatch = 2,
    Unavailable = 3,
}

internal interface IItemRepository
{
    Task<IReadOnlyList<FacetOption>> GetItemsAsync(CancellationToken cancellationToken);
    Task SaveItemAsync(string item, CancellationToken cancellationToken);
}

/// <summary>
/// Can be placed only on parameters and is not inherited by overriding members.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
internal sealed class ParameterTagAttribute : Attribute
{
    private readonly bool enabled;
}

public sealed class SensorInfo
{
    private string name;
    private string type;
    private string identifier;
    /// <summary>
    /// Nullable, so "no value" (null) stays distinct from a value of 0.
    /// </summary>
    private ulong? value;
}

/// <summary>
/// default(SignState) is 0, which reads as Unknown rather than Zero.
/// </summary>
internal enum SignState : int
{
    Unknown = 0,
    Zero = 1,
    Positive = 2,
    Negative = 3,
}

public sealed class ConfigStrings
{
    public static string Current;
}

internal static class VersionTables
{
    /// <summary>
    /// Readonly struct, so all four parts are fixed at construction.
    /// </summary>
    private readonly struct VersionTuple
    {
        private readonly int major;
        private readonly int minor;
        private readonly int build;
        private readonly byte revision;
    }
}

internal sealed class ProfileDescriptor
{
    private readonly bool isDefault;
    private readonly string name;
    private readonly int? index;
    private readonly HardwareLimits lowerLimits;
    private readonly HardwareLimits upperLimits;
    private readonly IReadOnlyList<uint> ids;
    private readonly IReadOnlyList<uint> values;
    private readonly int version;
    private readonly string vendor;
    private readonly IReadOnlyList<NumericRange> ranges;
    private readonly string description;
}

internal sealed class TimedEntry
{
    private readonly DateTime timestamp;
    /// <summary>
    /// Nullable, so an entry can carry a timestamp with no value.
    /// </summary>
    private readonly long? value;
}

internal sealed partial class BuildFlags
{
    private readonly bool isDebug;
    private readonly bool isPortable;
    private readonly bool isPreview;
    private readonly bool isElevated;
    private readonly bool isTrace;
    /// <summary>
    /// Static, so one BuildFlags instance is shared across the process.
    /// </summary>
    private static readonly BuildFlags current;
}

internal sealed class CachedLocator
{
    /// <summary>
    /// Static fields, so every CachedLocator instance shares the same cached path, flags and locks.
    /// </summary>
    private static string cachedPath;
    private static bool resolved;
    private static readonly object pathLock;
    private static readonly object deviceLock;
    private static readonly object classLock;
    private static readonly string registryKey;
    private static readonly TimeSpan cacheDuration;
}

public sealed class SchedulerState
{
    private int interval;
    private bool enabled;
    private int priority;
    private ulong mask;
    private bool isPaused;
    private ScheduleMode mode;
    private string taskName;
    private int delay;
    private int retries;
    private int timeout;
    private bool runAtStartup;
    private ulong lastRun;
    private int? lastResult;
}

internal sealed class SettingsHolder3
{
    /// <summary>
    /// Public static and writable, so the process shares one value and any code can replace it.
    /// </summary>
    public static SessionController Settings;
}

/// <summary>
/// Can be placed only on properties and is not inherited by overriding members.
/// </summary>
[AttributeUsage(AttributeTargets.Property, Inherited = false)]
internal sealed class PropertyTagAttribute : Attribute
{
    private readonly string key;
}

internal sealed partial class IconCache
{
    private static readonly SemaphoreSlim loadLock;
    private static readonly SemaphoreSlim bitmapLock;
    private static BitmapSource defaultIcon;
    /// <summary>
    /// Single-permit semaphore that serializes every GetIcon call, so the lazy default icon is
    /// built once and extractions never run side by side.
    /// </summary>
    private static readonly SemaphoreSlim extractLock = new SemaphoreSlim(1, 1);

    /// <summary>
    /// One shared instance created at type initialization; GetIcon keeps its state in static
    /// fields, so this instance carries none of its own.
    /// </summary>
    public static readonly IconCache CurrentInstance = new IconCache();

    /// <summary>
    /// The icon of the file at path at the given index (a negative index is a resource id), else
    /// the icon that the shell shows for the file; the application icon where it has none.
    /// </summary>
    public BitmapSource GetIcon(string path, int index = 0)
    {
        // Wait blocks the calling thread, with no timeout, until the permit is free; the finally
        // block returns it even when extraction throws.
        extractLock.Wait();
        try
        {
            // Built on the first call from the system application icon and reused afterwards;
            // being inside the lock, only one thread builds it.
            defaultIcon ??= ToBitmap(System.Drawing.SystemIcons.Application);
            // A null, empty or missing path returns the fallback without attempting extraction.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return defaultIcon;
            }
            using System.Drawing.Icon icon = System.Drawing.Icon.ExtractIcon(path, index, 32) ?? System.Drawing.Icon.ExtractAssociatedIcon(path);
            // ExtractIcon is tried first at size 32, then the shell's associated icon; if both
            // give null the fallback is returned. The using scope disposes the drawing icon only
            // after ToBitmap has returned.
            return icon == null ? defaultIcon : ToBitmap(icon);
        }
        finally
        {
            extractLock.Release();
        }
    }

    private static BitmapSource ToBitmap(System.Drawing.Icon icon)
    {
        // Int32Rect.Empty takes the whole icon image, so the bitmap keeps the icon's own size.
        BitmapSource source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(icon.Handle, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        // Freezing makes the bitmap immutable, so it can be used from threads other than the one
        // that built it and can be cached in defaultIcon.
        source.Freeze();
        return source;
    }
}

internal static class ProgressLoops
{
}

/// <summary>
/// Exception type for fatal application errors.
/// </summary>
internal sealed class FatalAppException : Exception
{
    private readonly bool isHandled;
}


/// <summary>
/// default(GroupPolicySection) is 0, which reads as Root.
/// </summary>
internal enum GroupPolicySection : int
{
    Root = 0,
    User = 1,
    Machine = 2,
}

namespace App.Views
{
    public sealed partial class MainWindow : System.Windows.Window
    {
        private bool isClosing;
        private bool isInitialized;
    }

    /// <summary>
    /// Explicit values keep the numbers stable if members are reordered.
    /// </summary>
    internal enum StartupStep : int
    {
        Metadata = 0,
        Network = 1,
        MirrorsUnavailable = 2,
        Integrity = 3,
        Apply = 4,
    }

    public sealed partial class DashboardPage : System.Windows.Controls.Page
    {
        /// <summary>
        /// One entry per distinct warning text; each load replaces the whole list and rebinds it to
        /// ItemsList.
        /// </summary>
        public List<TweakWarningViewModel> Entries;
        /// <summary>
        /// Errors from loading and applying, shown one per line in WarningText; a load clears it,
        /// an apply adds to it.
        /// </summary>
        public List<string> Messages;
        private readonly List<ServiceMonitor> monitors;
        /// <summary>
        /// Count of pending tweaks when the last load finished or the last apply began.
        /// </summary>
        public int TotalCount;
        /// <summary>
        /// Stopwatch timestamp ticks, not TimeSpan ticks; divide by Stopwatch.Frequency for
        /// seconds.
        /// </summary>
        public long ElapsedTicks;
        public int AppliedCount;
        public string Status;
        public string Version;
        public string Summary;
        private int pendingCount;
        private int completedCount;
        private int failedCount;
        /// <summary>
        /// While either flag is set, LoadAsync and ApplyAsync return at once, so a load can never
        /// replace pending while an apply is walking it.
        /// </summary>
        private bool isLoading;
        private bool isApplying;
        private bool hasChanges;

        /// <summary>
        /// Starts empty so Cancel and ShowStatus work before the first load finishes. LoadAsync
        /// replaces it; Cancel and ApplyAsync shrink it.
        /// </summary>
        private List<TweakDefinition> pending = new List<TweakDefinition>();

        /// <summary>
        /// Lists the tweaks not applied yet on this machine, with what applying them will stop
        /// (each warning's Cancel leaves its tweaks out); Apply applies the rest.
        /// </summary>
        public DashboardPage()
        {
            InitializeComponent();
            Entries = new List<TweakWarningViewModel>();
            Messages = new List<string>();
            DataContext = this;
            // Not awaited. LoadAsync runs synchronously up to its first await, so the loading grid
            // is shown and the tweak files are read before the constructor returns.
            _ = LoadAsync();
            // Reloads on demand; a click during a load or an apply does nothing because of the
            // guard flags.
            RetryButton.Click += async (_, _) => await LoadAsync();
            ApplyButton.Click += async (_, _) => await ApplyAsync();
            CancelButton.Click += (_, _) => PageNavigator.Instance.GoBack();
        }

        internal void Cancel(TweakWarningViewModel entry)
        {
            entry.Visibility = System.Windows.Visibility.Collapsed;
            // Matches by name. Example: if entry "A" lists tweaks X and Y, and X also appears
            // under entry "B", cancelling "A" drops X and Y from pending, while "B" stays visible
            // without X pending.
            pending.RemoveAll(t => entry.TweaksNames.Contains(t.Name));
            ShowStatus($"{pending.Count} tweaks to apply");
        }

        private async Task LoadAsync()
        {
            if (isLoading || isApplying)
            {
                return;
            }
            isLoading = true;
            LoadingGrid.Visibility = System.Windows.Visibility.Visible;
            // Cleared so only this load's errors show; messages from an earlier apply are lost
            // here.
            Messages.Clear();
            // Shipped tweaks come first, then those in the custom folder; both are read on the
            // calling thread.
            List<TweakDefinition> tweaks = TweakDefinition.LoadShipped();
            tweaks.AddRange(TweakDefinition.LoadCustom(TweakDefinition.CustomFolder));
            // Filtering runs on a pool thread so the ReadState calls do not block the UI; the
            // await resumes on the page's thread before the controls are touched.
            pending = await Task.Run(() => tweaks.FindAll(t =>
            {
                try
                {
                    // Scripts are never pending; any other tweak stays unless ReadState returns
                    // true.
                    return !t.IsScript && t.ReadState() != true;
                }
                catch (Exception e)
                {
                    // Locked because this runs off the UI thread.
                    lock (Messages)
                    {
                        Messages.Add($"{t.Name}: {e.Message}");
                    }
                    // A tweak whose state cannot be read counts as pending, and its error is
                    // recorded.
                    return true;
                }
            }));
            // Pairs each pending tweak with each of its WillBrake texts (null counts as none),
            // then groups by text. Example: X warns "A" and "B", Y warns "A", giving entry "A"
            // with X and Y and entry "B" with X. A tweak without warnings gets no entry, so no
            // Cancel can drop it.
            Entries = pending.SelectMany(t => (t.WillBrake ?? new List<string>()).Select(w => (Text: w, Tweak: t)))
                .GroupBy(w => w.Text)
                .Select(g => new TweakWarningViewModel(this, g.Key, g.Select(w => w.Tweak).ToList()))
                .OrderByDescending(e => e.Sort)
                .ToList();
            // Reassigned because Entries is a new plain List, which raises no change
            // notifications.
            ItemsList.ItemsSource = Entries;
            TotalCount = pending.Count;
            ShowStatus($"{TotalCount} tweaks to apply");
            LoadingGrid.Visibility = System.Windows.Visibility.Collapsed;
            isLoading = false;
        }

        private async Task ApplyAsync()
        {
            if (isLoading || isApplying)
            {
                return;
            }
            isApplying = true;
            ApplyButton.IsEnabled = false;
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            TotalCount = pending.Count;
            AppliedCount = 0;
            failedCount = 0;
            // Iterates a copy because tweaks are removed from pending inside the loop, and
            // changing a List while enumerating it throws.
            foreach (TweakDefinition tweak in pending.ToList())
            {
                try
                {
                    // Tweaks are applied one at a time, in list order, each on a pool thread.
                    await Task.Run(() => tweak.Apply(true));
                    AppliedCount++;
                    // Only successes leave pending. Example: with 5 pending and 2 failing, the
                    // status ends as "3 of 5 applied, 2 failed", and the next Apply retries the 2
                    // with TotalCount 2.
                    pending.Remove(tweak);
                }
                catch (Exception e)
                {
                    failedCount++;
                    // Needs no lock: after the await the loop is back on the page's thread, and no
                    // load can run at the same time.
                    Messages.Add($"{tweak.Name}: {e.Message}");
                }
                // Refreshed after every tweak, whether it succeeded or failed, so progress shows
                // as the loop runs.
                ShowStatus($"{AppliedCount} of {TotalCount} applied, {failedCount} failed");
            }
            ElapsedTicks = System.Diagnostics.Stopwatch.GetTimestamp() - start;
            ApplyButton.IsEnabled = true;
            isApplying = false;
        }

        private void ShowStatus(string status)
        {
            Status = status;
            StatusValue.Text = status;
            // Rebuilt from the current pending list on every call, so cancelled and applied tweaks
            // disappear from DetailList at once.
            DetailList.ItemsSource = pending.Select(t => t.Name).ToList();
            WarningText.Text = string.Join(Environment.NewLine, Messages);
        }
    }
}
