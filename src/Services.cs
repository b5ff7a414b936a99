using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using App.Views;
using Microsoft.Win32;

#region Services

public sealed class CatalogCache
{
    private static readonly Regex NamePattern;
    private IDriverSettingsReader _primary;
    private IDriverSettingsReader _secondary;
    private IDriverSettingsReader _tertiary;
    private IDriverSettingsReader _fallback;
    public IDriverSettingsReader Current;
    private readonly DriverSession _firstSession;
    private readonly DriverSession _secondSession;
    private List<HandleHolder> _handles;
    private Dictionary<uint, DriverSetting> _settings;
}

public sealed partial class PackageInstaller : IPackageInstaller
{
    private object _value;
    private RegistryValueKind _valueKind;
    private bool _started;
}

internal sealed class ThrottledLoader
{
    private static readonly SemaphoreSlim Gate;
    public static ScanResult2 Current;
}

public abstract class ConfiguredService
{
    protected CatalogCache Catalog;
    protected ResourceLoader Resources;
    public readonly float Scale;
    private static float _defaultScale;
}

internal sealed class SubscriptionRenewer
{
    private readonly IDeviceProvider _deviceProvider;
    private readonly Func<CommandRequest, ProbeSnapshot, CancellationToken, Task<SmuCommandResult2>> _sendCommand;
    private readonly Func<string> _getName;
    private readonly Func<DateTime> _clock;
    private readonly Func<ProbeSnapshot, SectionedList, HardwareVerificationReport> _buildReport;
    private readonly Func<string> _getVersion;
    private readonly LogSink _log;
    private readonly Action<RenewalContext, SmuResult> _onResult;
    private HardwareVerificationReport _currentReport;
    private HardwareVerificationReport _previousReport;
    private HardwareVerificationReport _baselineReport;
    private ComparisonOutcome? _outcome;
    private DateTime _lastRenewal;
    private string _lastName;
    private bool _renewed;
}

public static class PatternCatalog
{
    private static readonly Regex FirstPattern;
    private static readonly Regex SecondPattern;
    private static readonly Regex ThirdPattern;
}

public sealed partial class TextBase : IDeviceLink
{
    private readonly string _text;
}

public sealed class ModuleLoader
{
    private static ModuleHost _host;
    private static bool _loaded;
}

public sealed partial class MemoryCatalog : IDriverSettingsReader
{
    private readonly DriverSession _session;
    private readonly SettingsCategory _category;
}

public sealed partial class PropertyReader : IPackageFilter
{
    private ILogSink2 _log;
    private static readonly string[] Names;
}

public sealed partial class CommandBase : IDocumentStore
{
    private static readonly object Sync;
    private readonly string _path;
    private readonly string _name;
    private readonly string _extension;

    private sealed class KeyPair
    {
        private readonly byte[] _key;
        private readonly byte[] _iv;
    }
}

internal sealed class PollingRunner
{
    private readonly Func<SensorKey, IdentityRecord, CancellationToken, Task<CoreStatus>> _probe;
    private readonly Func<SensorSnapshot2> _readSnapshot;
    private readonly Func<TimeSpan, CancellationToken, Task> _delay;
    private readonly SensorReadingParser _parser;
    private readonly ProfileKey _profile;
    private readonly Func<SectionedList, PowerPlanSnapshot> _readPowerPlan;
    private readonly Func<DateTime> _clock;
}

internal sealed class TypeCatalog
{
    private readonly Func<uint, RyzenSmuResult> _query;
}

public sealed partial class ServiceCatalog : IRegistryAccessor2
{
    private readonly IRegistryAccess _registry;
}

#endregion
