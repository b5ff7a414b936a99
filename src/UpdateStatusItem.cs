/*
 * A bindable row for one package architecture's update state, with identifiers, download URL,
 * versions and the status text, brush and icon. Only InstalledVersion can change after creation,
 * and it notifies through SetField.
 */
using Material.Icons;

public sealed class UpdateStatusItem : ObservableModel {
    private readonly PackageInfo package;

    private readonly System.Version availableVersion;

    private System.Version installedVersion;

    public string ArchitectureId { get; }

    public string ArchitectureDisplayName { get; }

    public string DownloadUrl { get; }

    public System.Version InstalledVersion {
        get => installedVersion;
        set => SetField(ref installedVersion, value);
    }

    public string InstalledVersionText { get; }

    public bool NeedsUpdate { get; }

    public string StatusText { get; }

    public System.Windows.Media.SolidColorBrush StatusBrush { get; }

    public MaterialIconKind StatusIcon { get; }
}
