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
    /// Only InstalledVersion can change after construction, and it goes through Set; every other
    /// exposed value is get-only and fixed once built.
    /// </summary>
    public Version InstalledVersion
    {
        get => _installedVersion;
        set => Set(ref _installedVersion, value);
    }

    public string InstalledVersionText { get; }

    public bool NeedsUpdate { get; }

    public string StatusText { get; }

    /// <summary>
    /// The status brush and icon are chosen at construction along with StatusText and stay the same
    /// afterward.
    /// </summary>
    public SolidColorBrush StatusBrush { get; }

    public MaterialIconKind StatusIcon { get; }
}
