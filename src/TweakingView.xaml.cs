using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

internal sealed class MainViewModel : ObservableModel
{
    private readonly TextSourceLoader _loader;
    private ConfigStore2 _config;
    private bool _isSettingsSelected;
    private bool _isBusy;
    private string _statusMessage;
    private NameHolder3 _selectedAccount;
    private readonly ObservableCollection<GroupItem> _groups;
    private readonly ObservableCollection<SettingItem> _settings;
    private readonly ObservableCollection<NameHolder3> _accounts;
    private readonly ShortcutViewModel _launcher;
    private readonly RelayCommand _applyCommand;
    private readonly RelayCommand _refreshCommand;
    private readonly RelayCommand _defaultCommand;
    private readonly RelayCommand _optimalCommand;
    private readonly RelayCommand _maximumCommand;

    public ObservableCollection<GroupItem> Groups => _groups;

    public ObservableCollection<SettingItem> Settings => _settings;

    public ObservableCollection<NameHolder3> Accounts => _accounts;

    public ShortcutViewModel Launcher => _launcher;

    public RelayCommand ApplyCommand => _applyCommand;

    public RelayCommand RefreshCommand => _refreshCommand;

    public RelayCommand DefaultCommand => _defaultCommand;

    public RelayCommand OptimalCommand => _optimalCommand;

    public RelayCommand MaximumCommand => _maximumCommand;

    public bool IsSettingsSelected
    {
        get => _isSettingsSelected;
        set => _isSettingsSelected = value;
    }

    public bool IsLauncherSelected { get; set; }

    public Visibility EmptyVisibility => _settings.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

    public Visibility SettingsListVisibility => _settings.Count == 0 ? Visibility.Collapsed : Visibility.Visible;

    public Visibility AccountSelectionVisibility => _accounts.Count > 1 ? Visibility.Visible : Visibility.Collapsed;

    public NameHolder3 SelectedAccount
    {
        get => _selectedAccount;
        set => _selectedAccount = value;
    }

    public bool IsBusy
    {
        get => _isBusy;
        private set => _isBusy = value;
    }

    public bool CanApply => !_isBusy && _settings.Any(setting => setting.HasChanges);

    public string StatusMessage
    {
        get => _statusMessage;
        private set => SetProperty(ref _statusMessage, value);
    }

    /// <summary>
    /// The launcher tab holds the launch shortcut; the presets act on it while it is selected,
    /// else on the settings. No settings file is named, so the settings list starts empty.
    /// </summary>
    public MainViewModel()
    {
        _groups = new ObservableCollection<GroupItem>();
        _settings = new ObservableCollection<SettingItem>();
        _accounts = new ObservableCollection<NameHolder3>();
        _launcher = new ShortcutViewModel(new PackageCatalog(), null);
        IsLauncherSelected = true;
        _refreshCommand = _launcher.RefreshCommand;
        _optimalCommand = new RelayCommand(() => Preset(_launcher.OptimalCommand, setting => setting.Recommendation));
        _maximumCommand = new RelayCommand(() => Preset(_launcher.MaximumCommand, setting => setting.Values?.LastOrDefault()));
        _defaultCommand = new RelayCommand(() => Preset(null, setting => setting.DefaultLabel));
        _applyCommand = new RelayCommand(_ => StatusMessage = "No settings file is loaded to write the settings to.", _ => CanApply);
    }

    private void Preset(RelayCommand launcherCommand, System.Func<SettingItem, string> label)
    {
        if (IsLauncherSelected && launcherCommand != null)
        {
            launcherCommand.Execute(null);
            return;
        }
        foreach (SettingItem setting in _settings)
        {
            setting.SelectedLabel = label(setting) ?? setting.SelectedLabel;
        }
    }
}

namespace App.Views
{
    /// <summary>
    /// The launch shortcut and the settings of MainViewModel.
    /// </summary>
    public sealed partial class TweakingView : System.Windows.Controls.Page
    {
        public TweakingView()
        {
            InitializeComponent();
            DataContext = new MainViewModel();
        }
    }
}
