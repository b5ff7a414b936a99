/*
 * Backs a profile import view: local and downloadable cloud profiles, the one chosen for import,
 * import and snapshot commands, and a status line.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;

internal sealed class ProfileImportViewModel : NotifyingModel
{
    private bool _busy;

    /// <summary>
    /// Get-only, so the count text is fixed after construction.
    /// </summary>
    public string CloudCount { get; }
    public ItemViewModel ChoosenForImport { get; set; }
    public ObservableCollection<ItemViewModel> LocalProfiles { get; set; }
    public ObservableCollection<DownloadItemViewModel> CloudProfiles { get; set; }

    public DelegateCommand TakeSnapshotCmd { get; }
    public DelegateCommand ImportFileCmd { get; }
    public DelegateCommand Update { get; }
    public DelegateCommand ImportFromKey { get; }

    public string StatusText { get; set; }
    public SolidColorBrush StatusColor { get; set; }
    public double StatusOpacity { get; set; }
}
