/*
 * Holds the state a WPF cleanup screen binds to. It exposes a list of cleanup tools with a
 * collection view over it, plus collections of removed UWP app tiles and disconnected devices,
 * each paired with a queue group. It also carries toolbar sections for the privacy, UWP and device
 * areas, and one command per cleaning action.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Material.Icons;

internal sealed class CleanUpViewModel : ObservableModel
{
    private readonly ConfigStore fileCache;
    /// <summary>
    /// The collections are readonly and exposed through expression-bodied properties, so bindings
    /// always see the same instances and only their contents change.
    /// </summary>
    private readonly ObservableCollection<CleanUpTool> cleanUp;

    private readonly ObservableCollection<AppTile> deletedUwpCleanModels;
    private readonly ObservableCollection<DeviceToolItem> disconnectedDevices;
    /// <summary>
    /// The group fields are readonly and returned as-is, so each group stays the same object for
    /// the view model's lifetime.
    /// </summary>
    private readonly QueueItem<AppTile> uwpGroup;
    private readonly QueueItem<DeviceToolItem> devicesGroup;


    /// <summary>
    /// These get-only properties can only be set in a constructor and raise no change notification
    /// afterwards.
    /// </summary>
    public double AnimationOpacity { get; }
    public Visibility AnimationVisibility { get; }
    public UpgradeablePlugin RegistryCleanModel { get; set; }
    public ObservableCollection<CleanUpTool> CleanUpModels => cleanUp;
    public ICollectionView CleanUpModelsView { get; }
    public ObservableCollection<AppTile> DeletedUwpCleanModels => deletedUwpCleanModels;
    public ObservableCollection<DeviceToolItem> DisconnectedDevicesModels => disconnectedDevices;
    public QueueItem<AppTile> UwpGroup => uwpGroup;
    public QueueItem<DeviceToolItem> DevicesGroup => devicesGroup;
    public ToolbarItem PrivacySection { get; set; }
    public ToolbarItem UwpSection { get; set; }
    public ToolbarItem DevicesSection { get; set; }


    public CleanUpViewModel()
    {
        cleanUp = new ObservableCollection<CleanUpTool>(CleanupRuleDefinition.LoadShipped().Select(rule => new CleanUpTool(rule)));
        CleanUpModelsView = CollectionViewSource.GetDefaultView(cleanUp);
        CleanUpModelsView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(CleanUpTool.HeaderKey)));
        deletedUwpCleanModels = new ObservableCollection<AppTile>();
        disconnectedDevices = new ObservableCollection<DeviceToolItem>();
        uwpGroup = new QueueItem<AppTile>(deletedUwpCleanModels, () => "Stopped");
        devicesGroup = new QueueItem<DeviceToolItem>(disconnectedDevices, () => "Stopped");
        RegistryCleanModel = new UpgradeablePlugin("Registry", "Entries of programs whose files are gone (MuiCache, App Paths)");
        PrivacySection = new ToolbarItem("files", "Junk files", "Files that the clean-up rules find", "Files and privacy", MaterialIconKind.Broom);
        UwpSection = new ToolbarItem("uwp", "Leftovers of removed apps", "Data folders of Store apps that are no longer installed", "Removed apps", MaterialIconKind.PackageVariantRemove);
        DevicesSection = new ToolbarItem("devices", "Disconnected devices", "Devices that Windows remembers but that are not connected", "Devices", MaterialIconKind.Harddisk);
        AnimationOpacity = 0;
        AnimationVisibility = Visibility.Collapsed;
        CleanFilesCommand = new RelayCommand(async () => await CleanAsync(cleanUp.Where(tool => tool.ToDelete)));
        CleanHeaderCommand = new RelayCommand(async header => await CleanAsync(cleanUp.Where(tool => tool.HeaderKey == header as string)));
        CleanUWPCommand = new RelayCommand(async () => await uwpGroup.RunAsync());
        CleanDevicesCommand = new RelayCommand(async () => await devicesGroup.RunAsync());
        CleanOptimalCommand = new RelayCommand(async () => await CleanOptimalAsync());
        SelectAllCommand = new RelayCommand(() => Choose(tool => true));
        RestoreChoiceCommand = new RelayCommand(() => Choose(tool => tool.IsLowRisk));
        RefreshCommand = new RelayCommand(async () => await ScanAsync());
        RegistryCleanModel.ToDelete = uwpGroup.ToDelete = true;
        Choose(tool => tool.IsLowRisk);
        _ = ScanAsync();
    }

    /// <summary>
    /// The rules to run: all, or the default choice of the low-risk ones.
    /// </summary>
    private void Choose(System.Func<CleanUpTool, bool> chosen)
    {
        foreach (CleanUpTool tool in cleanUp)
        {
            tool.ToDelete = chosen(tool);
        }
    }

    private static async Task CleanAsync(IEnumerable<CleanUpTool> tools)
    {
        foreach (CleanUpTool tool in tools.ToList())
        {
            await tool.Run();
        }
    }

    /// <summary>
    /// The optimal set: the chosen rules, then the registry clean, every leftover folder and every
    /// disconnected device where their option is checked.
    /// </summary>
    private async Task CleanOptimalAsync()
    {
        await CleanAsync(cleanUp.Where(tool => tool.ToDelete));
        if (RegistryCleanModel.ToDelete)
        {
            await RegistryCleanModel.Run();
        }
        foreach (AppTile tile in uwpGroup.ToDelete ? deletedUwpCleanModels : Enumerable.Empty<AppTile>())
        {
            tile.ToDelete = true;
        }
        await uwpGroup.RunAsync();
        foreach (DeviceToolItem device in devicesGroup.ToDelete ? disconnectedDevices : Enumerable.Empty<DeviceToolItem>())
        {
            device.ToDelete = true;
        }
        await devicesGroup.RunAsync();
    }

    /// <summary>
    /// Measures each rule and lists the leftovers of removed apps and the disconnected devices.
    /// </summary>
    private async Task ScanAsync()
    {
        foreach (CleanUpTool tool in cleanUp)
        {
            await tool.ScanAsync();
        }
        await Refill(deletedUwpCleanModels, AppTile.FindLeftovers);
        await Refill(disconnectedDevices, DeviceToolItem.FindDisconnected);
        foreach (AppTile tile in deletedUwpCleanModels)
        {
            await tile.LoadIconAsync();
        }
    }

    private static async Task Refill<T>(ObservableCollection<T> rows, System.Func<List<T>> scan)
    {
        try
        {
            List<T> found = await Task.Run(scan);
            rows.Clear();
            foreach (T row in found)
            {
                rows.Add(row);
            }
        }
        catch (System.Exception ex)
        {
            LogHelpers.LogError(ex);
        }
    }

    public RelayCommand SelectAllCommand { get; }
    public RelayCommand RestoreChoiceCommand { get; }
    public RelayCommand RefreshCommand { get; }

    public RelayCommand CleanOptimalCommand { get; }
    public RelayCommand CleanFilesCommand { get; }
    public RelayCommand CleanHeaderCommand { get; }
    public RelayCommand CleanUWPCommand { get; }
    public RelayCommand CleanDevicesCommand { get; }
}
