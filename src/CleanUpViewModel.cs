/*
 * Holds the state a WPF cleanup screen binds to. It exposes a list of cleanup tools with a
 * collection view over it, plus collections of removed UWP app tiles and disconnected devices,
 * each paired with a queue group. It also carries toolbar sections for the privacy, UWP and device
 * areas, and one command per cleaning action.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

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


    public RelayCommand CleanOptimalCommand { get; }
    public RelayCommand CleanFilesCommand { get; }
    public RelayCommand CleanHeaderCommand { get; }
    public RelayCommand CleanUWPCommand { get; }
    public RelayCommand CleanDevicesCommand { get; }
}
