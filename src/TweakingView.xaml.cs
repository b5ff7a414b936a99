using System.Collections.ObjectModel;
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

    public Visibility EmptyVisibility { get; }

    public Visibility SettingsListVisibility { get; }

    public Visibility AccountSelectionVisibility { get; }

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

    public bool CanApply { get; }

    public string StatusMessage
    {
        get => _statusMessage;
        private set => _statusMessage = value;
    }
}
