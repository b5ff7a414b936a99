/*
 * A settings group view model wrapping a ToggleItem. It takes its name from that model and carries
 * an icon, a list of settings and an apply command. Only Icon raises change notification, and only
 * when its value actually changes.
 */
using System.Collections.ObjectModel;
using Material.Icons;

public sealed class SettingsItemViewModel : ObservableModel
{
    private readonly ToggleItem model;
    private MaterialIconKind icon;
    private readonly ObservableCollection<SettingViewModel> settings;
    private readonly System.Windows.Input.ICommand apply;
    public ToggleItem Model => model;
    public MaterialIconKind Icon
    {
        get => icon;
        set
        {
            if (icon == value)
            {
                return;
            }

            icon = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Reads model.Name on every get, so it always reflects the wrapped model. It throws
    /// NullReferenceException if model is null.
    /// </summary>
    public string Name => model.Name;


    public ObservableCollection<SettingViewModel> Settings => settings;

    public System.Windows.Input.ICommand ApplyCommand => apply;
}
