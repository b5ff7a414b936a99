/*
 * Represents one package row: its manifest, latest version, architecture, download location and
 * current install state.
 */
using System;
using System.Windows.Media;
using Material.Icons;

public sealed class PackageItem : ObservableModel
{
    private readonly PluginManifest2 _manifest;
    private readonly Version _latestVersion;
    private Version _installedVersion;

    public string ArchitectureId { get; }

    public string ArchitectureDisplayName { get; }

    public string DownloadUrl { get; }

    /// <summary>
    /// Only InstalledVersion can change after construction, and it goes through Set; the status
    /// members follow it.
    /// </summary>
    public Version InstalledVersion
    {
        get => _installedVersion;
        set
        {
            if (Set(ref _installedVersion, value))
            {
                OnPropertyChanged(nameof(InstalledVersionText));
                OnPropertyChanged(nameof(NeedsUpdate));
                OnPropertyChanged(nameof(StatusText));
                OnPropertyChanged(nameof(StatusBrush));
                OnPropertyChanged(nameof(StatusIcon));
            }
        }
    }

    public string InstalledVersionText => _installedVersion?.ToString() ?? "Not installed";

    /// <summary>
    /// A runtime needs the update while none of its band is installed or the installed one is
    /// older than the latest.
    /// </summary>
    public bool NeedsUpdate => _installedVersion == null || _installedVersion < _latestVersion;

    public string StatusText => NeedsUpdate ? "Version " + _latestVersion + " is needed" : "Up to date";

    /// <summary>
    /// The status brush and icon follow StatusText.
    /// </summary>
    public SolidColorBrush StatusBrush => NeedsUpdate ? Brushes.DarkOrange : Brushes.ForestGreen;

    public MaterialIconKind StatusIcon => NeedsUpdate ? MaterialIconKind.AlertCircleOutline : MaterialIconKind.CheckCircleOutline;

    public Version LatestVersion => _latestVersion;

    public string Sha512 { get; }

    public PackageItem(RuntimePackageInfo runtime, Version installedVersion)
    {
        ArchitectureId = runtime.ArchitectureId;
        ArchitectureDisplayName = runtime.ArchitectureDisplayName;
        DownloadUrl = runtime.DownloadUrl;
        Sha512 = runtime.Sha512;
        _latestVersion = System.Version.Parse(runtime.Version);
        _installedVersion = installedVersion;
    }
}
