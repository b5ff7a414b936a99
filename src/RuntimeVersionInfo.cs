/*
 * One runtime architecture's install status: a settable InstalledVersion beside read-only text, an
 * update flag, status text, brush and icon, plus a download address.
 */
using System;
using System.Windows.Media;
using Material.Icons;

public sealed class RuntimeVersionInfo : NotifyingModel
{
    public string ArchitectureId { get; }
    public string ArchitectureDisplayName { get; }
    public string DownloadUrl { get; }
    public Version InstalledVersion { get; set; }
    public string InstalledVersionText { get; }
    public bool NeedsUpdate { get; }
    public string StatusText { get; }
    public SolidColorBrush StatusBrush { get; }
    public MaterialIconKind StatusIcon { get; }
}
