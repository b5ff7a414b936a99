using System.Windows.Media;
using System.Windows.Media.Imaging;

internal sealed class AppxPackageItem : ObservableModel
{
    public ConfigurationView _appxDebloatTweak { get; set; }
    public string AppxFriendlyName { get; set; }
    public string AppxPackageName { get; set; }
    public bool IsNonRemovable { get; set; }
    public string AppxLocation { get; set; }
    public string AppxFullName { get; set; }
    public BitmapSource AppxIcon { get; set; }
    public bool ToDelete { get; set; }
    public SolidColorBrush StatusForeground { get; set; }
    public double StatusOpacity { get; set; }
    public string Status { get; set; }
}
