/*
 * Settings view model holding observable collections of device handlers, chosen device threads and
 * DebloatItem tweaks, plus a read-only visibility.
 */
using System.Collections.ObjectModel;
using System.Windows;

internal sealed partial class SettingsViewModel
{
    private ObservableCollection<HandlerBase> deviceViewModels;
    private ObservableCollection<DeviceThread> chosenDevThreads;
    private ObservableCollection<DebloatItem> jsonTweaks;

    public ObservableCollection<HandlerBase> DeviceViewModels { get; set; }

    /// <summary>
    /// Bindings must use the name ChoosenDevThreads as it is spelled here; its field is
    /// chosenDevThreads.
    /// </summary>
    public ObservableCollection<DeviceThread> ChoosenDevThreads { get; set; }

    public ObservableCollection<DebloatItem> JsonTweaks { get; set; }

    public Visibility SettingsVisibility { get; }
}
