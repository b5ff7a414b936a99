/*
 * Bindable row for one app package: friendly name, location, full name, icon and delete flag, each
 * notifying through SetProperty when set, plus status text, brush and opacity for showing its
 * state. Assigning _appxDebloatTweak loads all five package fields from the session's Item in one
 * step.
 */
using System.Threading;
using System.Windows.Media;
using System.Windows.Media.Imaging;

internal sealed class AppxItemViewModel : NotifyingModel
{
  private RegistrySession appxTweak;
  /// <summary>
  /// Writes the backing fields directly rather than through the property setters, then raises all
  /// five notifications together, whether or not any value changed.
  /// </summary>
  public RegistrySession _appxDebloatTweak
  {
    get
    {
      return this.appxTweak;
    }
    set
    {
      this.appxTweak = value;
      // A null session or a null Item leaves the five fields with their previous values, though
      // the notifications below still fire.
      if (value?.Item != null)
      {
        this.appxFriendlyName = value.Item.AppxFriendlyName;
        this.appxLocation = value.Item.AppxLocation;
        this.appxFullName = value.Item.AppxFullName;
        this.appxIcon = value.Item.AppxIcon;
        this.toDelete = value.Item.ToDelete;
      }
      this.OnPropertyChanged("AppxFriendlyName");
      this.OnPropertyChanged("AppxLocation");
      this.OnPropertyChanged("AppxFullName");
      this.OnPropertyChanged("AppxIcon");
      this.OnPropertyChanged("ToDelete");
    }
  }

  private string appxFriendlyName;
  public string AppxFriendlyName
  {
    get
    {
      return this.appxFriendlyName;
    }
    set { this.SetProperty<string>(ref this.appxFriendlyName, value, "AppxFriendlyName"); }
  }
  private string appxLocation;

  public string AppxLocation
  {
    get
    {
      return this.appxLocation;
    }
    set { this.SetProperty<string>(ref this.appxLocation, value, "AppxLocation"); }
  }
  private string appxFullName;

  public string AppxFullName
  {
    get
    {
      return this.appxFullName;
    }
    set { this.SetProperty<string>(ref this.appxFullName, value, "AppxFullName"); }
  }
  private BitmapSource appxIcon;

  public BitmapSource AppxIcon
  {
    get
    {
      return this.appxIcon;
    }
    set { this.SetProperty<BitmapSource>(ref this.appxIcon, value, "AppxIcon"); }
  }

  private bool toDelete;

  public bool ToDelete
  {
    get
    {
      return this.toDelete;
    }
    set { this.SetProperty<bool>(ref this.toDelete, value, "ToDelete"); }
  }
  private bool isProcessing;
  private SolidColorBrush statusForeground;

  public SolidColorBrush StatusForeground
  {
    get
    {
      return this.statusForeground;
    }
    set
    {
      this.SetProperty<SolidColorBrush>(ref this.statusForeground, value, "StatusForeground");
    }
  }
  private double statusOpacity;

  public double StatusOpacity
  {
    get
    {
      return this.statusOpacity;
    }
    set
    {
      this.SetProperty<double>(ref this.statusOpacity, value, "StatusOpacity");
    }
  }
  private string status;
  private CancellationTokenSource statusCancellation;

  public string Status
  {
    get
    {
      return this.status;
    }
    set { this.SetProperty<string>(ref this.status, value, "Status"); }
  }
}
