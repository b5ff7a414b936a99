using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

internal sealed class ShortcutViewModel : ObservableModel
{
    private readonly PackageCatalog catalog;
    private DeviceDescriptor2? selectedDevice;
    private string? shortcutName;
    private string? feedback;
    private readonly System.Collections.ObjectModel.ObservableCollection<OptionGroup> groups = [];
    private readonly System.Collections.ObjectModel.ObservableCollection<OptionItem> options = [];
    private readonly RelayCommand optimalCommand;
    private readonly RelayCommand maximumCommand;
    private readonly RelayCommand refreshCommand;
    private readonly RelayCommand createCommand;

    public System.Collections.ObjectModel.ObservableCollection<OptionGroup> Groups => this.groups;
    public System.Collections.ObjectModel.ObservableCollection<OptionItem> Options => this.options;
    public RelayCommand OptimalCommand => this.optimalCommand;
    public RelayCommand MaximumCommand => this.maximumCommand;
    public RelayCommand RefreshCommand => this.refreshCommand;
    public RelayCommand CreateCommand => this.createCommand;

    public string? ShortcutName
    {
        get => this.shortcutName;
        set => this.SetProperty(ref this.shortcutName, value);
    }

    public string? Arguments => this.selectedDevice?.Parameters.BuildArguments();
    public string? InstallationSummary => this.selectedDevice is null ? null : $"{this.selectedDevice.InstanceId} - {this.selectedDevice.Source}";
    public string CommandPreview => string.IsNullOrWhiteSpace(this.Arguments) ? ResourceLocator.GetString("STRCOM147") : $"Startup.exe {this.Arguments}";
    public string FeedbackMessage => this.feedback ?? string.Empty;
    public Brush FeedbackForeground => this.feedback is null ? ResourceLocator.GetBrush("SWindowForegroundBrush") : ResourceLocator.GetBrush("SErrorForegroundBrush");
    public Visibility FeedbackVisibility => string.IsNullOrEmpty(this.feedback) ? Visibility.Collapsed : Visibility.Visible;
    public bool CanCreate => this.selectedDevice is not null && !string.IsNullOrWhiteSpace(this.ShortcutName) && this.shortcutName != ResourceLocator.GetString("STRAPD41");
}
