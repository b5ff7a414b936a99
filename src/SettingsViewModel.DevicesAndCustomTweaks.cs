/*
 * Settings view model holding observable collections of device handlers, chosen device threads and
 * the user's own tweaks, plus a read-only visibility.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

internal sealed partial class SettingsViewModel
{
    private ObservableCollection<HandlerBase> deviceViewModels;
    private ObservableCollection<DeviceThread> chosenDevThreads;
    private ObservableCollection<TweakViewModel2> jsonTweaks;

    public ObservableCollection<HandlerBase> DeviceViewModels
    {
        get => deviceViewModels;
        set
        {
            if (SetProperty(ref deviceViewModels, value))
            {
                OnPropertyChanged(nameof(SettingsVisibility));
            }
        }
    }

    /// <summary>
    /// Bindings must use the name ChoosenDevThreads as it is spelled here; its field is
    /// chosenDevThreads.
    /// </summary>
    public ObservableCollection<DeviceThread> ChoosenDevThreads { get => chosenDevThreads; set => SetProperty(ref chosenDevThreads, value); }

    public ObservableCollection<TweakViewModel2> JsonTweaks { get => jsonTweaks; set => SetProperty(ref jsonTweaks, value); }

    /// <summary>
    /// Visible when at least one device view model exists.
    /// </summary>
    public Visibility SettingsVisibility => DeviceViewModels?.Any() == true ? Visibility.Visible : Visibility.Collapsed;
}
