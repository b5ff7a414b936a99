/*
 * PackageInstaller downloads an app package to the temp folder, optionally checks its SHA-256
 * digest, and hands it to PowerShell's Add-AppxPackage, turning failures into ErrorReport
 * messages. MemoryCatalog answers driver-setting queries from the profiles in a driver session's
 * database. PropertyReader filters executables by file name against a static list. CommandBase
 * guards its file work with one shared lock, and TextBase answers every device request with the
 * same text. The other classes only hold fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// <summary>
    /// Start sets _started and Stop clears it. InstallAsync checks it first, so Start must be
    /// called before any install; it is a plain field with no lock.
    /// </summary>
    private bool _started;

    public void Start() => _started = true;

    public void Stop() => _started = false;

    /// <summary>
    /// Downloads the package, checks it against its SHA-256 digest when one is given, and installs
    /// it with Add-AppxPackage. The report's Message is null on success.
    /// </summary>
    public async Task<ErrorReport> InstallAsync(IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models.AppXPackage package, IProgress<double> progress, CancellationToken cancellationToken)
    {
        if (!_started)
        {
            return new ErrorReport { Message = "The installer is not started." };
        }
        // The file goes to the user's temp folder and is named after FullName. Leading dots are
        // trimmed from the extension, so "msix" and ".msix" both give Name.msix, and a null or
        // empty extension gives Name.appx. Two installs with the same FullName use the same path.
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), package.FullName + "." + (string.IsNullOrEmpty(package.FileExtension) ? "appx" : package.FileExtension.TrimStart('.')));
        try
        {
            // Progress and the cancellation token pass straight to the download; the digest check
            // and the install start only after the download completes.
            await PackageInstaller2.DownloadFileAsync(package.DownloadUrl, path, progress, cancellationToken);
            // A null or empty ExpectedDigest skips the check.
            if (!string.IsNullOrEmpty(package.ExpectedDigest))
            {
                using System.IO.FileStream file = System.IO.File.OpenRead(path);
                // HashData gives 32 bytes and ToHexString turns them into 64 uppercase hex
                // characters, so the ignore-case comparison also lets a lowercase expected digest
                // match. The using declaration closes the file at the end of this if block, before
                // PowerShell opens it.
                string digest = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(file));
                if (!digest.Equals(package.ExpectedDigest, StringComparison.OrdinalIgnoreCase))
                {
                    return new ErrorReport { Message = "The download does not match its digest." };
                }
            }
            using System.Diagnostics.Process process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("powershell.exe", "-NoProfile -Command Add-AppxPackage -Path '" + path.Replace("'", "''") + "'") { UseShellExecute = false, CreateNoWindow = true });
            // The command line wraps the path in single quotes and doubles any quote inside it, so
            // a'b reaches PowerShell as 'a''b'. On cancellation WaitForExitAsync throws
            // OperationCanceledException; the catch filter below does not include it, so it
            // reaches the caller.
            await process.WaitForExitAsync(cancellationToken);
            // Exit code 0 gives an ErrorReport with no Message, which marks success. Any other
            // code, for example 1, gives "Add-AppxPackage exited with code 1."
            return process.ExitCode == 0 ? new ErrorReport() : new ErrorReport { Message = "Add-AppxPackage exited with code " + process.ExitCode + "." };
        }
        catch (Exception ex) when (ex is System.Net.Http.HttpRequestException || ex is System.IO.IOException || ex is System.ComponentModel.Win32Exception)
        {
            // Only HTTP, I/O and Win32 errors, such as powershell.exe failing to start, become
            // reports carrying the exception message; any other exception propagates.
            return new ErrorReport { Message = ex.Message };
        }
    }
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

/// <summary>
/// Stands in for the firmware link (the BIOS link of the firmware settings screen and the firmware
/// recommendations): it reaches no firmware, and every request answers with the reason in _text.
/// </summary>
public sealed partial class TextBase : IDeviceLink
{
    private readonly string _text;

    public TextBase(string text)
    {
        _text = text;
    }

    /// <summary>
    /// IsSupported is false and the stored text becomes the Reason, so callers see the feature as
    /// unavailable instead of getting an exception.
    /// </summary>
    public Task<HardwareResult> GetInfo(CancellationToken cancellationToken) => Task.FromResult(new HardwareResult { IsSupported = false, Reason = _text });

    public Task<OperationError> SendCommand(FileJournal journal, CancellationToken cancellationToken) => Task.FromResult(new OperationError { ErrorMessage = _text });

    public Task<OperationResult3> ReadRecord(TimedJob job, CancellationToken cancellationToken) => Task.FromResult(new OperationResult3 { ErrorMessage = _text });

    public Task<ErrorResult3> ReadBlock(TimedJob job, CancellationToken cancellationToken) => Task.FromResult(new ErrorResult3 { ErrorMessage = _text });
}

public sealed class ModuleLoader
{
    private static ModuleHost _host;
    private static bool _loaded;
}

/// <summary>
/// Reads driver settings through a driver session: what the driver's database knows of each
/// setting (its name, its labelled values) and its value in the base profile. The database keeps
/// DWORD settings only.
/// </summary>
public sealed partial class MemoryCatalog : IDriverSettingsReader
{
    private readonly DriverSession _session;
    private readonly SettingsCategory _category;

    public MemoryCatalog(DriverSession session)
    {
        _session = session;
    }

    /// <summary>
    /// Profiles are searched in order and the first setting with the id wins, or null if no profile
    /// has it. Name, labels and value entries all come from that one setting.
    /// </summary>
    private NvidiaX.NVIDIA.Native.NVAPI.DrsSetting Find(uint settingId) => _session.Database.Profiles.SelectMany(p => p.Settings).FirstOrDefault(s => s.Id == settingId);

    public NvidiaX.NVIDIA.Native.NVAPI.NVDRS_SETTING_TYPE? GetSettingType(uint settingId) => Find(settingId) == null ? null : NvidiaX.NVIDIA.Native.NVAPI.NVDRS_SETTING_TYPE.NVDRS_DWORD_TYPE;

    public string GetSettingName(uint settingId) => Find(settingId)?.Name;

    public string GetSettingDescription(uint settingId) => null;

    /// <summary>
    /// The value comes from the base profile and the label from that setting's Values map. With
    /// Values {0: "Off", 1: "On"} and a value of 1 the label is "On"; a missing or unlabelled value
    /// gives null. Find cannot be null here, because Find searches Profiles[0] first and so returns
    /// the same setting.
    /// </summary>
    public string GetSettingLabel(uint settingId) => GetSettingDwordValue(settingId) is uint value && Find(settingId).Values.TryGetValue(value, out string label) ? label : null;

    /// <summary>
    /// Only the first profile is read, so a setting held only by other profiles has no value even
    /// though GetSettingName knows it. At least one profile must exist.
    /// </summary>
    public uint? GetSettingDwordValue(uint settingId) => _session.Database.Profiles[0].Settings.FirstOrDefault(s => s.Id == settingId)?.Value;

    public ulong? GetSettingQwordValue(uint settingId) => null;

    public string GetSettingStringValue(uint settingId) => null;

    public byte[] GetSettingBinaryValue(uint settingId) => null;

    public List<ObservedValue<string>> GetStringValueEntries(uint settingId) => new List<ObservedValue<string>>();

    /// <summary>
    /// Each labelled value becomes one entry, with its key as Value and its label as Text, in the
    /// map's enumeration order.
    /// </summary>
    public List<ObservedValue<uint>> GetDwordValueEntries(uint settingId) => Find(settingId) is { } setting
        ? setting.Values.Select(v => new ObservedValue<uint> { Value = v.Key, Text = v.Value }).ToList()
        : new List<ObservedValue<uint>>();

    public List<ObservedValue<ulong>> GetQwordValueEntries(uint settingId) => new List<ObservedValue<ulong>>();

    public List<ObservedValue<byte[]>> GetBinaryValueEntries(uint settingId) => new List<ObservedValue<byte[]>>();

    public List<uint> EnumerateSettingIds() => _session.Database.Profiles.SelectMany(p => p.Settings).Select(s => s.Id).Distinct().ToList();
}

public sealed partial class PropertyReader : IPackageFilter
{
    private ILogSink2 _log;
    private static readonly string[] Names;

    /// <summary>
    /// Only the file-name part of ExecutablePath is compared, ignoring case, so C:\Games\App.EXE
    /// matches a listed "app.exe". A null Names array matches nothing.
    /// </summary>
    public bool Matches(ExecutableInfo2 executable) => Names != null && Array.Exists(Names, name => string.Equals(name, System.IO.Path.GetFileName(executable.ExecutablePath), StringComparison.OrdinalIgnoreCase));
}

public sealed partial class CommandBase : IDocumentStore
{
    private static readonly object Sync;
    private readonly string _path;
    private readonly string _name;
    private readonly string _extension;

    /// <summary>
    /// The extension is appended as it is, so it must include its own dot: _path data, _name cfg
    /// and _extension .json give data\cfg.json.
    /// </summary>
    private string FilePath => System.IO.Path.Combine(_path, _name + _extension);

    public Task<FileJournal> LoadDocumentAsync(CancellationToken cancellationToken) => Task.Run(() =>
    {
        // Sync is static, so loads and saves from every CommandBase instance run one at a time,
        // even when they touch different files.
        lock (Sync)
        {
            return System.IO.File.Exists(FilePath) ? new FileJournal() : null;
        }
    }, cancellationToken);

    public Task SaveDocumentAsync(FileJournal journal) => Task.Run(() =>
    {
        lock (Sync)
        {
            System.IO.Directory.CreateDirectory(_path);
            System.IO.File.WriteAllText(FilePath, string.Empty);
        }
    });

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
