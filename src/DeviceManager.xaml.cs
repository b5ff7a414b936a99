/*
 * Rows for the device-disable list, where each record groups devices under a name, icon and
 * description with nullable current and requested disabled states, plus a plain name-and-status
 * pair.
 */
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

public sealed class DeviceDisableRecord : NotifyingModel
{
    public string Name { get; set; }

    public BitmapSource Icon { get; }

    public string Description { get; set; }

    public ObservableCollection<DeviceRecord> Devices { get; set; }

    public bool? CurrentIsDisabled { get; set; }

    public bool? IsDisabled { get; set; }

    public bool HasChanges { get; }
}

internal sealed class StatusEntry
{
    public string Name
    { get; set; }

    public string Status
    { get; set; }
}
