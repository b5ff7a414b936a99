/*
 * Declares data holders for sensor readings, file entries, service flags, tuning settings, package
 * lookups and sample series, along with a few small pieces of behavior. PackageService forwards
 * firmware detection and change-file writes to an injected device link. ResourceHandle turns an id
 * into a filter message until it is released. SharedDefault is a transform step that passes each
 * item through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;
using GFinder.RegistryUtils;
using LibreHardwareMonitor.Hardware;

sealed class SensorInfo2
{
    private readonly string _id;
    private readonly string _name;
    private readonly string _hardwareId;
    private readonly string _hardwareName;
    private readonly string _hardwareType;
    private readonly string _parentId;
    private readonly string _unit;
    private readonly SensorType _sensorType;
    /// <summary>
    /// Nullable like LibreHardwareMonitor sensor readings, which are null when the hardware reports
    /// no value.
    /// </summary>
    private readonly float? _value;
    private readonly bool _hasValue;
    private readonly float? _minimum;
    private readonly float? _maximum;
    private readonly float? _low;
    private readonly float? _high;
    private readonly IReadOnlyList<DeviceDescriptor3> _devices;
    private readonly IReadOnlyList<uint> _indices;
}

sealed class FilterHost
{
}

sealed class FileEntry
{
    private readonly StorageScope _scope;
    private readonly string _path;
    /// <summary>
    /// A long holds sizes past the 2 GB limit of an int.
    /// </summary>
    private readonly long _size;
    private readonly DateTime _lastModified;
}

sealed class AsyncTaskRunner : ReadingSourceItem
{
}

/// <summary>
/// Resolves numeric ids to messages that carry one stored command.
/// </summary>
sealed class ResourceHandle : ILookupResolver
{
    private RpcCommand _command;
    /// <summary>
    /// Once true, Resolve returns null for every id instead of building a message.
    /// </summary>
    private bool _isReleased;

    /// <summary>
    /// Builds a fresh EventTypeFilter on each call, so no two callers share one instance. The id is
    /// formatted with the invariant culture, so the nonce for -42 is always "-42", whatever culture
    /// the current thread uses.
    /// </summary>
    public CommandMessage Resolve(long id) => _isReleased ? null : new EventTypeFilter { EventValue = _command, Nonce = id.ToString(System.Globalization.CultureInfo.InvariantCulture) };
}

static class PatternCatalog2
{
    private static readonly Regex _primaryPattern;
    private static readonly Regex _secondaryPattern;
    private static readonly Regex _namePattern;
    private static readonly Regex _versionPattern;
    private static readonly Regex _suffixPattern;
}

static class SyncState
{
    private static readonly object _lock;
    /// <summary>
    /// A nullable bool has three states, so a stored false stays distinct from no stored result.
    /// </summary>
    private static bool? _cachedResult;
}

static class TextFilters
{
    private static readonly HashSet<string> _excludedWords;
    private static readonly Regex _whitespacePattern;
    private static readonly Regex _cleanupPattern;
}

public partial interface IPackageCatalog
{
    Task<AppPackageScanResult> GetPackageInfoAsync(string p0, DeviceProfile p1, CancellationToken p2);
    Task<AppPackageScanResult> GetPackageByIndexAsync(string p0, int p1, CancellationToken p2);
    Task<AppXPackage> GetPackageAsync(string p0, CancellationToken p1);
    Task<AppXPackage> FindPackageAsync(string p0, CancellationToken p1);
    Task<AppXPackage> GetInstalledPackageAsync(string p0, CancellationToken p1);
    Task<IReadOnlyList<AppXPackage>> SearchPackagesAsync(string p0, CancellationToken p1);
}

public interface ILogSink2
{
    /// <summary>
    /// GetCurrent and SetCurrent read and replace the sink's logging level.
    /// </summary>
    LoggingLevel GetCurrent();
    void SetCurrent(LoggingLevel p0);
    /// <summary>
    /// Each log method takes a message and an argument array for it.
    /// </summary>
    void LogInformation(string p0, object[] p1);
    void LogWarning(string p0, object[] p1);
    void LogError(string p0, object[] p1);
    void LogDebug(string p0, object[] p1);
}

sealed class ItemSequence2
{
    private readonly IReadOnlyList<Dimensions> _items;
    private readonly int _count;
    private readonly bool _reverse;
    private readonly string _filter;
}

sealed class SharedDefault : TransformStepBase
{
    public static readonly SharedDefault Instance;

    /// <summary>
    /// Ignores the surrounding items and the source and returns a one-element array holding the
    /// given item. The step therefore keeps each item as it is, and a null item comes back as an
    /// array holding null.
    /// </summary>
    public override IEnumerable<CollectionItem> Transform(CollectionItem item, IEnumerable<CollectionItem> items, ItemSource source) => new[] { item };
}

public sealed class PackageService
{
    private readonly IDeviceLink _deviceLink;
    private readonly IDocumentStore _documentStore;
    private readonly IRemoteCatalog _remoteCatalog;
    private readonly IRemoteClient _remoteClient;

    /// <summary>
    /// Only the device link is set here. Both public methods call it directly with no try/catch, so
    /// any exception from GetInfo or SendCommand reaches the caller. WriteAsync keeps only
    /// ErrorMessage from the command result and drops the rest.
    /// </summary>
    public PackageService(IDeviceLink deviceLink)
    {
        _deviceLink = deviceLink;
    }

    /// <summary>
    /// Whether the firmware can be reached, and why not.
    /// </summary>
    public Task<HardwareResult> DetectAsync(CancellationToken cancellationToken) => _deviceLink.GetInfo(cancellationToken);

    /// <summary>
    /// Hands the changes file to the firmware; null once written, else why not.
    /// </summary>
    public async Task<string> WriteAsync(FileJournal journal, CancellationToken cancellationToken) => (await _deviceLink.SendCommand(journal, cancellationToken)).ErrorMessage;
}

sealed class ServiceFlags
{
    private readonly BuildFlags _buildFlags;
    private readonly bool _isInstalled;
    private readonly bool _isRunning;
    private readonly bool _isDisabled;
    private readonly bool _isAutomatic;
    private readonly bool _isManual;
    private readonly bool _canStop;
    private readonly bool _canPause;
    private readonly bool _isProtected;
}

sealed class ServiceDescriptor
{
    private readonly DeviceHandle _handle;
    private readonly string _name;
}

[Frozen]interface IRegistryReader
{
    /// <summary>
    /// Looks up a value by hive and path and returns it as a registry node.
    /// </summary>
    IRegistryNode ReadValue(RegistryHive p0, RegistryPath p1);
}

static class ObjectCaches
{
    static class LazyState
    {
        private static object _value;
        private static object _lock;
        private static MethodInvoker<object, object> _factory;
        private static MethodInvoker<object, object> _fallback;
        /// <summary>
        /// Kept apart from _value, so a value that has not been set yet can be told apart from a
        /// stored null.
        /// </summary>
        private static bool _initialized;
    }
}

static class SortHelpers
{
}

sealed class ServerConfiguration
{
    private readonly string _name;
    private readonly TuningParameter2 _parameter;
    private readonly CpuModel _cpuModel;
    private readonly SmuGeneration _smuGeneration;
    private readonly ExecutionMode _executionMode;
    /// <summary>
    /// Value and bounds are unsigned and nullable, so none can be negative and each may be absent.
    /// </summary>
    private readonly uint? _value;
    private readonly uint? _minimum;
    private readonly uint? _maximum;
    private readonly TuningOptions _tuningOptions;
    private readonly string _description;
    private readonly string _unit;
    private readonly UintRangeOption _range;
    private readonly PowerLimitSet _powerLimits;
    private readonly PboCandidate _pboCandidate;
    private readonly CurveSettings _curveSettings;
    private readonly BoostOverride _boostOverride;
    private readonly bool _isEnabled;
    private readonly string _command;
    private readonly string _arguments;
    private readonly bool _requiresRestart;
    private readonly bool _isAdvanced;
    private readonly string _category;
    private readonly string _tooltip;
    private readonly string _warning;
    private readonly int? _order;
    private readonly int? _group;
    private readonly bool _isHidden;
    private readonly bool _isReadOnly;
}

sealed class SampleSeries
{
    private readonly IReadOnlyList<ProfileSample> _samples;
    private readonly IReadOnlyList<double> _values;
    /// <summary>
    /// Average and count are stored as fields beside the lists and are not computed from them in
    /// this class.
    /// </summary>
    private readonly double _average;
    private readonly int _count;
}
