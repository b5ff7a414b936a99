using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Material.Icons;
using App.Views;

#region ● IconCatalog
public static partial class IconCatalog
{
    public static IconCatalog.IconCategoryCollection Current;

    public sealed class IconEntry : NotifyingModel
    {
        public string Key { get; }
        public MaterialIconKind Icon { get; }
        public string DisplayName { get; }
    }

    public sealed class IconCategoryCollection
    {
        private readonly Dictionary<string, IconEntry> _categories;
        private readonly Dictionary<string, IconItem> _itemsByName;
        private readonly List<IconItem> _items;
        private readonly List<IconItem> _filteredItems;

        public IReadOnlyCollection<IconEntry> Categories => _categories.Values;
    }

    public sealed class IconItem : NotifyingModel
    {
        public string Name { get; }
        public MaterialIconKind Icon { get; }
        public SolidColorBrush Color { get; }
        public string CategoryName { get; }
        public IconEntry Category { get; private set; }
        public string CategoryKey => Category?.Key;
    }
}
#endregion

#region ● ToggleItem
public sealed partial class ToggleItem : NotifyingModel
{
    public Type targetType;
    public bool isSelected;
    public ToggleCatalog.ToggleKind kind;
    public Thickness margin;
    public DrawingImage icon;
    private string _name;
    public string desc;
    private bool _toApply;
    private string _statusText;
    private SolidColorBrush _statusColor;
    private double _statusOpacity;

    public Thickness Margin
    {
        get => margin;
        set => margin = value;
    }
    public DrawingImage Icon
    {
        get => icon;
        set => icon = value;
    }
    public string Name
    {
        get => _name;
        set => _name = value;
    }
    public string Desc
    {
        get => desc;
        set => desc = value;
    }
    public bool ToApply
    {
        get => _toApply;
        set => _toApply = value;
    }
    public string StatusText
    {
        get => _statusText;
        set => _statusText = value;
    }
    public SolidColorBrush StatusColor
    {
        get => _statusColor;
        set => _statusColor = value;
    }
    public double StatusOpacity
    {
        get => _statusOpacity;
        set => _statusOpacity = value;
    }
}
#endregion

#region ● SettingsPanelBuilder
internal sealed class SettingsPanelBuilder
{
    public static SettingsPanel Panel;
    private static bool _isLoaded;
    private static bool _isLoading;

    public sealed class SettingsSection
    {
        private string _header;
        private string _desc;
        private List<GameInstaller> _installers;

        public string Header
        {
            get => _header;
            set => _header = value;
        }
        public string Desc
        {
            get => _desc;
            set => _desc = value;
        }
    }
}
#endregion

#region ● CommandViewModel
internal sealed class CommandViewModel : NotifyingModel
{
    private CommandInfo _info;

    public string Command { get; }
    public string Description { get; }
}
#endregion

#region ● DownloadItemViewModel
internal sealed class DownloadItemViewModel : NotifyingModel
{
    private DownloadService _service;
    private RecordEntry _record;
    private Visibility _deleteVisibility;
    private string _statusText;
    private SolidColorBrush _statusColor;
    private double _statusOpacity;
    private bool _isBusy;

    public DownloadItemViewModel(DownloadService service, RecordEntry record)
    {
        _service = service;
        _record = record;
        Name = record.Name;
        DateCreated = record.CreationDate.ToString("g");
        Delete = new DelegateCommand(async _ => await RunAsync(async () =>
        {
            await _service.DeleteAsync(_record.Key);
            DeleteVisibility = Visibility.Collapsed;
            return "Deleted from the server";
        }));
        Download = new DelegateCommand(async _ => await RunAsync(async () =>
        {
            await _service.DownloadAsync(_record.Key, _record.Name);
            return "Downloaded";
        }));
    }

    /// <summary>
    /// Runs one request for the row at a time and shows its outcome or error.
    /// </summary>
    private System.Threading.Tasks.Task RunAsync(Func<System.Threading.Tasks.Task<string>> work) => BusyRunner.RunAsync(() => _isBusy, busy => _isBusy = busy, text => StatusText = text, work);

    public Visibility DeleteVisibility
    {
        get => _deleteVisibility;
        set => Set(ref _deleteVisibility, value);
    }
    public string StatusText
    {
        get => _statusText;
        set => Set(ref _statusText, value);
    }
    public SolidColorBrush StatusColor
    {
        get => _statusColor;
        set => _statusColor = value;
    }
    public double StatusOpacity
    {
        get => _statusOpacity;
        set => _statusOpacity = value;
    }
    public string Name { get; }
    public string DateCreated { get; }
    public DelegateCommand Delete { get; }
    public DelegateCommand Download { get; }
}
#endregion

#region ● ProfileSelectionViewModel
internal sealed class ProfileSelectionViewModel : NotifyingModel
{
    private List<LaunchProfile> _profiles;
    private LaunchProfile _selectedProfile;

    public List<LaunchProfile> Profiles => _profiles;
    public LaunchProfile SelectedProfile
    {
        get => _selectedProfile;
        set => _selectedProfile = value;
    }
}
#endregion

#region ● IconCache
internal sealed partial class IconCache
{
    private static ObservableCollection<IconCache.CachedIcon> _icons;

    public sealed class CachedIcon : NotifyingModel
    {
        private string _code;
        private BitmapSource _icon;
        private string _name;

        public string Code
        {
            get => _code;
            set => _code = value;
        }
        public BitmapSource Icon => _icon;
        public string Name
        {
            get => _name;
            set => _name = value;
        }
    }
}
#endregion
