using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;

/// <summary>
/// A catalog app in the install list: checked when the user chooses it for install.
/// </summary>
public class AppXViewModel : NotifyingModel
{
    private bool isChecked;

    public AppXViewModel(AppXPackage package)
    {
        Package = package;
    }

    public AppXPackage Package { get; }

    public bool IsChecked
    {
        get => isChecked;
        set => Set(ref isChecked, value);
    }
}
