/*
 * Holds the device lists in static fields of DeviceRegistry, alongside initialized and loading
 * flags and a one-slot semaphore. DeviceLists exposes MsiSupportedDevices, CustomDisableDevices
 * and CanBeDisabled as observable collections, plus a plain list of all devices.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

public sealed class DeviceRegistry
{
  private static DeviceRegistry.DeviceLists lists;
  private static bool initialized;

  private static bool loading;

  /// <summary>
  /// Created with one initial and one maximum slot, so at most one caller holds it at a time.
  /// </summary>
  private static readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);

  public sealed class DeviceLists : NotifyingModel
  {
    public List<PackageInfo> allDevices;

    private ObservableCollection<DeviceRecord> msiSupportedDevices;

    private ObservableCollection<DeviceDisableRecord> customDisableDevices;
    private ObservableCollection<DeviceRecord> canBeDisabled;
    public ObservableCollection<DeviceRecord> MsiSupportedDevices
    {
      get
      {
        return this.msiSupportedDevices;
      }

      // Each setter swaps in a whole new collection and notifies so bindings move to it;
      // allDevices raises no notification.
      set
      {
        this.msiSupportedDevices = value;
        this.OnPropertyChanged("MsiSupportedDevices");
      }
    }
    public ObservableCollection<DeviceDisableRecord> CustomDisableDevices
    {
      get
      {
        return this.customDisableDevices;
      }

      set
      {
        this.customDisableDevices = value;
        this.OnPropertyChanged("CustomDisableDevices");
      }
    }
    public ObservableCollection<DeviceRecord> CanBeDisabled
    {
      get
      {
        return this.canBeDisabled;
      }

      set
      {
        this.canBeDisabled = value;
        this.OnPropertyChanged("CanBeDisabled");
      }
    }
  }
}
