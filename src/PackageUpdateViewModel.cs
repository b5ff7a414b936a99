/*
 * Compares the .NET Desktop Runtime versions that a remote endpoint lists against those installed
 * on this machine, and installs newer ones. The public constructor starts CheckAsync without
 * awaiting it. CheckAsync fills Packages, pairing each entry with the newest local version of its
 * band, and ShowResult turns that into HasProblem and StatusText. UpdateCommand runs UpdateAsync
 * for one item or for every item that needs it. IsBusy is set for the whole of each run; it
 * disables the command and drives the visibility properties.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Net.Http;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using ScriptApp = System.Windows.Application;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

public sealed class PackageUpdateViewModel : NotifyingModel
{
    public ObservableCollection<PackageItem> Packages { get; }
    #region Private Members

    /// <summary>
    /// Version of the runtime this process runs on, kept to three parts; on 8.0.11 it prints as
    /// 8.0.11 because the unset revision is left out.
    /// </summary>
    private readonly Version _minimumSupportedDotnet;
    private readonly List<ConnectionInfo> _connections;
    private bool _hasProblem;
    private bool _isBusy;
    private double _downloadProgress;
    private string _statusText;
    private string _progressText;

    private static readonly string[] TrustedDotNetHosts;
    private static readonly RegistryView[] RegistryViews;
    private static readonly string[] DotNetRegistryKeys;
    private static readonly string[] DotNetInstallPaths;
    private readonly DelegateCommand _updateCommand;
    private readonly IRemoteClient2 _client;

    #endregion

    /// <summary>
    /// The .NET Desktop Runtime that the program runs on: the hosts its installers come from, and
    /// where the dotnet installer records the versions it installed (the 32-bit registry view, and
    /// the shared folder of each version).
    /// </summary>
    static PackageUpdateViewModel()
    {
        TrustedDotNetHosts = ["builds.dotnet.microsoft.com", "dotnetcli.azureedge.net", "download.visualstudio.microsoft.com"];
        RegistryViews = [RegistryView.Registry32, RegistryView.Registry64];
        // Template whose {0} is filled with the architecture id, such as x64, in
        // FindInstalledVersion.
        DotNetRegistryKeys = [@"SOFTWARE\dotnet\Setup\InstalledVersions\{0}\sharedfx\Microsoft.WindowsDesktop.App"];
        DotNetInstallPaths = [@"%ProgramFiles%\dotnet\shared\Microsoft.WindowsDesktop.App"];
    }

    public PackageUpdateViewModel() : this(new UpdateChecker(() => ConfigData.Load().ApiEndpoint))
    {
        // Not awaited: the constructor returns at the check's first await, and the outcome shows
        // only through Packages and StatusText.
        _ = CheckAsync();
    }

    internal PackageUpdateViewModel(IRemoteClient2 client)
    {
        _client = client;
        _minimumSupportedDotnet = new Version(Environment.Version.Major, Environment.Version.Minor, Environment.Version.Build);
        Packages = new ObservableCollection<PackageItem>();
        // A parameter that is not a PackageItem arrives as null, and UpdateAsync treats null as
        // every item that needs an update. The command can run only while IsBusy is false.
        _updateCommand = new DelegateCommand(async p => await UpdateAsync(p as PackageItem), _ => !IsBusy);
    }

    /// <summary>
    /// Lists the runtimes that the server's "runtimes" file names for this machine's architecture,
    /// each with the latest version of its band installed here.
    /// </summary>
    private async Task CheckAsync()
    {
        IsBusy = true;
        StatusText = "Checking the .NET runtimes";
        try
        {
            // Lower-cased enum name: X64 becomes x64 and Arm64 becomes arm64. It must equal
            // ArchitectureId exactly.
            string architecture = RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant();
            List<RuntimePackageInfo> runtimes = await _client.GetAsync<List<RuntimePackageInfo>>("runtimes", CancellationToken.None) ?? [];
            // The list is cleared only after the fetch succeeds, so a failed request keeps the
            // previous list.
            Packages.Clear();
            foreach (RuntimePackageInfo runtime in runtimes.Where(r => r.ArchitectureId == architecture))
            {
                // A version the parser rejects throws FormatException, which is caught below;
                // entries added before it stay in the list.
                Packages.Add(new PackageItem(runtime, FindInstalledVersion(runtime.ArchitectureId, Version.Parse(runtime.Version))));
            }
            ShowResult();
        }
        catch (Exception ex) when (ex is InvalidOperationException || ex is HttpRequestException || ex is OperationCanceledException || ex is Newtonsoft.Json.JsonException || ex is FormatException)
        {
            StatusText = "The runtimes could not be checked: " + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Downloads the installer of the given runtime (or of each that needs it), checks it against
    /// its SHA-512 hash when the server gives one, and runs it quietly as administrator.
    /// </summary>
    private async Task UpdateAsync(PackageItem only)
    {
        IsBusy = true;
        try
        {
            // With a null argument every item that needs an update is taken; otherwise only the
            // given item, and only if it needs one. The list is fixed before any install starts.
            foreach (PackageItem item in Packages.Where(p => p.NeedsUpdate && (only == null || p == only)).ToList())
            {
                // The endpoint, or localhost when none is configured, gets exactly one trailing
                // slash, so a relative DownloadUrl is added under it. An endpoint ending in /api
                // with files/a.exe resolves to /api/files/a.exe instead of replacing api. An
                // absolute DownloadUrl replaces the base entirely.
                Uri url = new Uri(new Uri((ConfigData.Load().ApiEndpoint ?? "http://localhost/").TrimEnd('/') + "/"), item.DownloadUrl);
                // The host list is checked only for absolute download URLs, and the comparison
                // ignores case. Returning here stops the loop, so later items stay untouched and
                // this message is kept.
                if (Uri.IsWellFormedUriString(item.DownloadUrl, UriKind.Absolute) && !TrustedDotNetHosts.Contains(url.Host, StringComparer.OrdinalIgnoreCase))
                {
                    StatusText = url.Host + " is not a .NET download host.";
                    return;
                }
                string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(url.LocalPath));
                ProgressText = "Downloading " + item.ArchitectureDisplayName;
                // Progress<T> reports on the context it was created on, here the caller's, so
                // DownloadProgress is set there.
                await PackageInstaller2.DownloadFileAsync(url.AbsoluteUri, path, new Progress<double>(p => DownloadProgress = p), CancellationToken.None);
                // The hash is checked only when the server gives one. The computed hex is upper
                // case, so the comparison ignores case.
                if (!string.IsNullOrEmpty(item.Sha512) && !Convert.ToHexString(SHA512.HashData(File.ReadAllBytes(path))).Equals(item.Sha512, StringComparison.OrdinalIgnoreCase))
                {
                    StatusText = "The download of " + item.ArchitectureDisplayName + " does not match its SHA-512 hash.";
                    return;
                }
                ProgressText = "Installing " + item.ArchitectureDisplayName;
                using Process installer = Process.Start(new ProcessStartInfo(path, "/install /quiet /norestart") { UseShellExecute = true, Verb = "runas" });
                await installer.WaitForExitAsync();
                // 3010 counts as success because it is the Windows Installer code for an install
                // that finished but needs a restart.
                if (installer.ExitCode != 0 && installer.ExitCode != 3010)
                {
                    StatusText = "The installer of " + item.ArchitectureDisplayName + " exited with code " + installer.ExitCode + ".";
                    return;
                }
                // The version is read back from the registry and folders, so the item reflects
                // what the installer left.
                item.InstalledVersion = FindInstalledVersion(item.ArchitectureId, item.LatestVersion);
            }
            // Reached only when every chosen item installed; each early return keeps its own
            // message instead.
            ShowResult();
        }
        catch (Exception ex) when (ex is HttpRequestException || ex is IOException || ex is Win32Exception || ex is UriFormatException || ex is InvalidOperationException)
        {
            StatusText = ex.Message;
        }
        finally
        {
            IsBusy = false;
            ProgressText = null;
        }
    }

    private void ShowResult()
    {
        // With no packages, nothing needs an update and the status reads up to date.
        HasProblem = Packages.Any(p => p.NeedsUpdate);
        StatusText = HasProblem ? "An update of .NET is out" : ".NET is up to date";
    }

    /// <summary>
    /// The newest version installed here of the given runtime's major and minor band, or null.
    /// </summary>
    private static Version FindInstalledVersion(string architecture, Version band)
    {
        List<string> names = [];
        foreach (RegistryView view in RegistryViews)
        {
            foreach (string key in DotNetRegistryKeys)
            {
                using RegistryKey versions = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view).OpenSubKey(string.Format(key, architecture));
                // OpenSubKey gives null for a missing key, which adds no names.
                names.AddRange(versions?.GetValueNames() ?? []);
            }
        }
        // Variables such as %ProgramFiles% are expanded, and folders that do not exist are
        // skipped.
        foreach (string folder in DotNetInstallPaths.Select(Environment.ExpandEnvironmentVariables).Where(Directory.Exists))
        {
            names.AddRange(Directory.GetDirectories(folder).Select(Path.GetFileName));
        }
        // Names that are not versions drop out. For band 8.0 with names 8.0.4, 8.0.11 and 9.0.0,
        // the matches are 8.0.4 and 8.0.11, and Max compares them numerically to give 8.0.11. No
        // match gives null.
        return names.Select(n => Version.TryParse(n, out Version v) ? v : null)
            .Where(v => v != null && v.Major == band.Major && v.Minor == band.Minor)
            .DefaultIfEmpty(null).Max();
    }

    // Properties for UI binding
    public bool HasProblem
    {
        get => _hasProblem;
        set
        {
            // Only on a real change are the two properties computed from HasProblem announced.
            if (Set(ref _hasProblem, value))
            {
                OnPropertyChanged(nameof(UpdateButtonVisibility));
                OnPropertyChanged(nameof(MinimumVersionText));
            }
        }
    }

    /// <summary>
    /// ProgressVisibility and UpdateButtonVisibility are computed from IsBusy and have no setters
    /// of their own. The setter must therefore announce them too; otherwise bound elements would
    /// keep their old visibility.
    /// </summary>
    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            if (Set(ref _isBusy, value))
            {
                OnPropertyChanged(nameof(ProgressVisibility));
                OnPropertyChanged(nameof(UpdateButtonVisibility));
            }
        }
    }

    public double DownloadProgress
    {
        get => _downloadProgress;
        set => Set(ref _downloadProgress, value);
    }

    public string StatusText
    {
        get => _statusText;
        set => Set(ref _statusText, value);
    }

    public string ProgressText
    {
        get => _progressText;
        set => Set(ref _progressText, value);
    }

    public Visibility ProgressVisibility => IsBusy ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// Hidden rather than Collapsed when not shown, so the button keeps its layout space. It is
    /// visible only when not busy and an update is out.
    /// </summary>
    public Visibility UpdateButtonVisibility => ProgressVisibility != Visibility.Visible && HasProblem ? Visibility.Visible : Visibility.Hidden;
    /// <summary>
    /// Shows the running runtime's version while an update is out; otherwise it shows the same text
    /// as the up-to-date status.
    /// </summary>
    public string MinimumVersionText => HasProblem ? $"{_minimumSupportedDotnet}" : ".NET is up to date";
    public DelegateCommand UpdateCommand => _updateCommand;
}
