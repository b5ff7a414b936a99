/*
 * Describes an item that can be disabled, together with its devices. The current disabled state is
 * kept apart from the requested one; both are nullable, and HasChanges is get-only.
 */
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

public sealed class DisableCandidate : ObservableModel
{
    public string Name { get; set; }

    public BitmapSource Icon { get; }

    public string Description { get; set; }

    public ObservableCollection<DeviceEntry2> Devices { get; set; }

    public bool? CurrentIsDisabled { get; set; }

    public bool? IsDisabled { get; set; }

    public bool HasChanges { get; }
}
