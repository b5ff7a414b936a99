/*
 * Holds one app package's details for display, plus selection and status state. Identity, location
 * and icon are plain auto-properties, while the removal flag and the status text, colour and
 * opacity are backed by fields and written through the inherited SetProperty.
 */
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
    private bool toDelete;
    private SolidColorBrush statusForeground;
    private double statusOpacity;
    private string status;
    public bool ToDelete { get => toDelete; set => SetProperty(ref toDelete, value); }
    public SolidColorBrush StatusForeground { get => statusForeground; set => SetProperty(ref statusForeground, value); }
    public double StatusOpacity { get => statusOpacity; set => SetProperty(ref statusOpacity, value); }
    public string Status { get => status; set => SetProperty(ref status, value); }
}
