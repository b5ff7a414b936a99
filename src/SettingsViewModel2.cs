/*
 * Acts as a bindable container for the settings screen: device affinity view models, chosen core
 * topology items and a replaceable tweak list. Both collections start empty.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

internal sealed partial class SettingsViewModel2 : ObservableModel
{
    public ObservableCollection<DeviceAffinityViewModel> DeviceViewModels
    {
        get; set;
    } = new();

    /// <summary>
    /// ChoosenDevThreads is a plain auto property; replacing the collection does not go through
    /// Set, whereas JsonTweaks does.
    /// </summary>
    public ObservableCollection<CoreTopologyItem> ChoosenDevThreads { get; set; } = new ObservableCollection<CoreTopologyItem>();
    private ObservableCollection<TweakViewModel2> jsonTweaks;
    public ObservableCollection<TweakViewModel2> JsonTweaks
    {
        get => jsonTweaks;
        set => Set(ref jsonTweaks, value);
    }


    /// <summary>
    /// Visible when at least one device view model exists; an empty collection gives Collapsed.
    /// </summary>
    public Visibility SettingsVisibility => DeviceViewModels.Any() ? Visibility.Visible : Visibility.Collapsed;
}
