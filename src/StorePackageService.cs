/*
 * Holds the state of a package catalog service. It keeps two caches keyed by string, one of
 * product documents and one of download entry lists, each with its own expiry map. It also keeps a
 * semaphore per key, and version and search-id values that are filled in later.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using App.Views;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;
using Microsoft.Win32;
using Newtonsoft.Json;

public sealed partial class StorePackageService : IPackageCatalog
{
    #region Fields

    private readonly IPackageStore _packageStore;
    private readonly object _syncRoot;

    private readonly ConcurrentDictionary<string, ProductDocument> _versionCheckCache;
    private readonly ConcurrentDictionary<string, IList<ProcessInfo2>> _downloadUrlCache;

    /// <summary>
    /// Expiry times live in separate maps from the cached values, so storing an entry and its
    /// expiry are two separate writes.
    /// </summary>
    private readonly ConcurrentDictionary<string, DateTime> _versionCacheExpiry;
    private readonly ConcurrentDictionary<string, DateTime> _downloadUrlCacheExpiry;

    private readonly ConcurrentDictionary<string, SemaphoreSlim> _perBigIdSemaphores;

    private static readonly TimeSpan VersionCacheTtl;
    private static readonly TimeSpan DownloadUrlCacheTtl;

    private static readonly Lazy<Version> _appVersion;

    private HttpApiClient _defaultProvider;
    private string _productSearchIdCache;

    public StoreOptions Options { get; }
    #endregion


    /// <summary>
    /// Pairs a product with the UTC time it was checked, serialized as checkedUtc and product.
    /// </summary>
    private sealed class CachedProductEntry
    {
        [SerializedName("checkedUtc")]
        public DateTime CheckedUtc { get; set; }

        [SerializedName("product")]
        public ProductDocument Product { get; set; }
    }

    private const string EnumKey = @"SYSTEM\CurrentControlSet\Enum\";
    private const string MsiKey = @"\Device Parameters\Interrupt Management\MessageSignaledInterruptProperties";
    private const string AffinityKey = @"\Device Parameters\Interrupt Management\Affinity Policy";

    public StorePackageService()
    {
        _packageStore = new PackageStore2();
        _syncRoot = new object();
    }

    /// <summary>
    /// The machine's PCI devices with the interrupt settings their registry keys hold:
    /// MSISupported 0 is legacy, 1 with MessageNumberLimit 1 is MSI, 1 otherwise MSI-X; an affinity
    /// mask is set when DevicePolicy is 4 (specified processors, AssignmentSetOverride).
    /// </summary>
    public Task<IReadOnlyList<DeviceInfo>> ListPackagesAsync(CancellationToken cancellationToken) => Task.Run<IReadOnlyList<DeviceInfo>>(() =>
    {
        List<DeviceInfo> devices = DeviceScanner.Scan();
        foreach (DeviceInfo device in devices)
        {
            string path = EnumKey + device.DeviceInstancePath;
            using RegistryKey msi = Registry.LocalMachine.OpenSubKey(path + MsiKey);
            using RegistryKey affinity = Registry.LocalMachine.OpenSubKey(path + AffinityKey);
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (RegistryKey key in new[] { msi, affinity }.Where(k => k != null))
            {
                foreach (string name in key.GetValueNames())
                {
                    object value = key.GetValue(name);
                    values[name] = value is byte[] bytes ? Convert.ToHexString(bytes) : Convert.ToString(value);
                }
            }
            object supported = msi?.GetValue("MSISupported");
            device.CurrentMode = supported == null ? InterruptMode.Unknown : Convert.ToInt32(supported) == 0 ? InterruptMode.Legacy : msi.GetValue("MessageNumberLimit") is int limit && limit == 1 ? InterruptMode.MessageSignaled : InterruptMode.ExtendedMsi;
            device.CurrentAffinityMask = affinity?.GetValue("DevicePolicy") is int policy && policy == 4 && affinity.GetValue("AssignmentSetOverride") is byte[] mask
                ? "0x" + BitConverter.ToUInt64(mask.Concat(new byte[8]).Take(8).ToArray(), 0).ToString("X")
                : string.Empty;
            device.CurrentPriority = affinity?.GetValue("DevicePriority") is int priority ? priority : 0;
            device.SupportsMsi = device.SupportsMsiX = msi != null;
            device.SupportsLegacy = true;
            device.RequiresReboot = true;
            device.RegistryPaths = new[] { @"HKLM\" + path + MsiKey, @"HKLM\" + path + AffinityKey };
            device.RegistryValues = values;
        }
        return devices;
    }, cancellationToken);

    /// <summary>
    /// Writes each policy to its device's registry keys; a device's errors are kept and the others
    /// are still written.
    /// </summary>
    public Task<ResultSet> ResolveAsync(IEnumerable<DevicePolicy> policies, CancellationToken cancellationToken) => Task.Run(() =>
    {
        ResultSet result = new ResultSet();
        foreach (DevicePolicy policy in policies)
        {
            try
            {
                string path = EnumKey + policy.Device.DeviceInstancePath;
                if (policy.DesiredMode != InterruptMode.Unknown)
                {
                    // Auto leaves the choice to the driver: it removes the values from a key that is there.
                    using RegistryKey msi = policy.DesiredMode == InterruptMode.Auto ? Registry.LocalMachine.OpenSubKey(path + MsiKey, true) : Registry.LocalMachine.CreateSubKey(path + MsiKey);
                    if (policy.DesiredMode == InterruptMode.Auto)
                        msi?.DeleteValue("MSISupported", false);
                    else
                        msi.SetValue("MSISupported", policy.DesiredMode == InterruptMode.Legacy ? 0 : 1, RegistryValueKind.DWord);
                    if (policy.DesiredMode == InterruptMode.MessageSignaled)
                        msi.SetValue("MessageNumberLimit", 1, RegistryValueKind.DWord);
                    else
                        msi?.DeleteValue("MessageNumberLimit", false);
                }
                using RegistryKey affinity = Registry.LocalMachine.CreateSubKey(path + AffinityKey);
                ulong mask = string.IsNullOrEmpty(policy.DesiredAffinityMask) ? 0 : Convert.ToUInt64(policy.DesiredAffinityMask, 16);
                if (mask == 0)
                {
                    affinity.DeleteValue("DevicePolicy", false);
                    affinity.DeleteValue("AssignmentSetOverride", false);
                }
                else
                {
                    affinity.SetValue("DevicePolicy", 4, RegistryValueKind.DWord);
                    affinity.SetValue("AssignmentSetOverride", BitConverter.GetBytes(mask), RegistryValueKind.Binary);
                }
                if (policy.DesiredPriority == 0)
                    affinity.DeleteValue("DevicePriority", false);
                else
                    affinity.SetValue("DevicePriority", policy.DesiredPriority, RegistryValueKind.DWord);
                result.Applied++;
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.Security.SecurityException || ex is System.IO.IOException || ex is FormatException)
            {
                result.Errors.Add(policy.Device.Name + ": " + ex.Message);
            }
        }
        return result;
    }, cancellationToken);

    /// <summary>
    /// The registry writes that ResolveAsync would make, one line a device.
    /// </summary>
    public Task<ValidationMessage> PlanAsync(IEnumerable<DevicePolicy> policies, CancellationToken cancellationToken) => Task.FromResult(new ValidationMessage
    {
        Message = string.Join(Environment.NewLine, policies.Select(p => p.Device.Name + ": "
            + (p.DesiredMode == InterruptMode.Unknown ? "" : p.DesiredMode == InterruptMode.Auto ? "MSISupported removed, " : "MSISupported " + (p.DesiredMode == InterruptMode.Legacy ? 0 : 1) + (p.DesiredMode == InterruptMode.MessageSignaled ? ", MessageNumberLimit 1, " : ", "))
            + (string.IsNullOrEmpty(p.DesiredAffinityMask) ? "all processors" : "AssignmentSetOverride " + p.DesiredAffinityMask)
            + ", DevicePriority " + p.DesiredPriority)),
    });

    /// <summary>
    /// Null when the program may write the devices' keys; else why not.
    /// </summary>
    public Task<ValidationMessage> GetStateAsync(CancellationToken cancellationToken) => Task.FromResult(new ValidationMessage
    {
        Message = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent()).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator)
            ? null
            : "Changing a device's interrupt settings needs the program to run as administrator.",
    });

    /// <summary>
    /// The app catalog of the program's server (GET catalog), whose packages are kept in the store.
    /// A download address that the catalog gives relative to the server is made absolute.
    /// </summary>
    private async Task<IReadOnlyList<AppXPackage>> LoadCatalogAsync(CancellationToken cancellationToken)
    {
        string endpoint = ConfigData.Load().ApiEndpoint;
        if (string.IsNullOrEmpty(endpoint))
            throw new InvalidOperationException("No server address is set (api_endpoint in " + ConfigData.FilePath + ").");
        using HttpClient client = new HttpClient();
        List<AppXPackage> packages = JsonConvert.DeserializeObject<List<AppXPackage>>(await client.GetStringAsync(endpoint.TrimEnd('/') + "/catalog", cancellationToken)) ?? new List<AppXPackage>();
        foreach (AppXPackage package in packages)
        {
            if (!string.IsNullOrEmpty(package.DownloadUrl))
                package.DownloadUrl = new Uri(new Uri(endpoint.TrimEnd('/') + "/"), package.DownloadUrl).ToString();
            _packageStore.AddPackage(package);
        }
        return packages;
    }

    public async Task<IReadOnlyList<AppXPackage>> SearchPackagesAsync(string query, CancellationToken cancellationToken) =>
        (await LoadCatalogAsync(cancellationToken)).Where(p => string.IsNullOrEmpty(query) || p.Name.Contains(query, StringComparison.OrdinalIgnoreCase) || (p.Description ?? "").Contains(query, StringComparison.OrdinalIgnoreCase)).ToList();

    public async Task<AppXPackage> GetPackageAsync(string productId, CancellationToken cancellationToken) =>
        (await LoadCatalogAsync(cancellationToken)).FirstOrDefault(p => string.Equals(p.ProductId, productId, StringComparison.OrdinalIgnoreCase));

    public async Task<AppXPackage> FindPackageAsync(string name, CancellationToken cancellationToken) =>
        _packageStore.FindPackage(name) ?? (await LoadCatalogAsync(cancellationToken)).FirstOrDefault(p => new[] { p.Name, p.PackageIdentityName, p.PackageFamilyName }.Contains(name, StringComparer.OrdinalIgnoreCase));

    /// <summary>
    /// The catalog's package when this user has it installed (its identity among the AppModel
    /// repository's packages), else null.
    /// </summary>
    public async Task<AppXPackage> GetInstalledPackageAsync(string name, CancellationToken cancellationToken)
    {
        AppXPackage package = await FindPackageAsync(name, cancellationToken);
        using RegistryKey repository = Registry.CurrentUser.OpenSubKey(@"Software\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\Repository\Packages");
        if (package == null || repository == null || !repository.GetSubKeyNames().Any(k => k.StartsWith(package.PackageIdentityName + "_", StringComparison.OrdinalIgnoreCase)))
            return null;
        package.IsInstalled = true;
        return package;
    }

    public async Task<AppPackageScanResult> GetPackageInfoAsync(string query, DeviceProfile profile, CancellationToken cancellationToken)
    {
        try
        {
            return new AppPackageScanResult { Packages = await SearchPackagesAsync(query, cancellationToken) };
        }
        catch (Exception ex) when (ex is InvalidOperationException || ex is HttpRequestException || ex is JsonException)
        {
            return new AppPackageScanResult { Packages = new AppXPackage[0], Message = ex.Message };
        }
    }

    public async Task<AppPackageScanResult> GetPackageByIndexAsync(string query, int index, CancellationToken cancellationToken)
    {
        AppPackageScanResult result = await GetPackageInfoAsync(query, null, cancellationToken);
        return index >= 0 && index < result.Packages.Count ? new AppPackageScanResult { Packages = new[] { result.Packages[index] } } : new AppPackageScanResult { Packages = new AppXPackage[0], Message = result.Message };
    }
}
