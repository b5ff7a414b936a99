/*
 * Holds bindable state for one device row in an affinity editor: name, type, icon, path,
 * selection, the current and new affinity strings, core topology items, and a status line with
 * colour and opacity. Most properties write through SetProperty so the view refreshes. The unsaved
 * and applying flags are plain fields.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;

internal sealed class DeviceAffinityViewModel : ObservableModel
{
    private SettingsViewModel2 settings;
    private MonitorPanel monitorPanel;
    private ObservableCollection<CoreTopologyItem> affinityModel;
    private string name;
    private string deviceTypeName;
    private DrawingImage icon;
    private string path;
    private bool isChecked;
    private string affinity;
    private string newAffinity;
    /// <summary>
    /// Public field that is written without any change notification; IsModified only reads it back.
    /// </summary>
    public bool hasUnsavedChanges;
    private bool hasChanges;
    public bool isApplying;
    private string statusText;
    private SolidColorBrush statusColor;
    private double statusOpacity;

    public ObservableCollection<CoreTopologyItem> AffinityModel
    {
        get => affinityModel;
        set => SetProperty(ref affinityModel, value);
    }

    public string Name
    {
        get => name;
        set => SetProperty(ref name, value);
    }

    public string DeviceTypeName
    {
        get => deviceTypeName;
        set => SetProperty(ref deviceTypeName, value);
    }

    public DrawingImage Icon
    {
        get => icon;
        set => SetProperty(ref icon, value);
    }

    public string Path
    {
        get => path;
        set => SetProperty(ref path, value);
    }

    public bool IsChecked
    {
        get => isChecked;
        set => SetProperty(ref isChecked, value);
    }

    public string Affinity
    {
        get => affinity;
        set => SetProperty(ref affinity, value);
    }

    /// <summary>
    /// The notifying property over newAffinity. NewAffinity below forwards both get and set to it,
    /// so a write through either name raises the change via SetProperty.
    /// </summary>
    public string _NewAffinity
    {
        get => newAffinity;
        set => SetProperty(ref newAffinity, value);
    }

    public string NewAffinity
    {
        get => _NewAffinity;
        set => _NewAffinity = value;
    }

    /// <summary>
    /// Read-only view over the hasChanges field; it has no setter and raises no notice of its own.
    /// </summary>
    public bool HasChanges => hasChanges;

    internal bool IsModified => hasUnsavedChanges;

    public string StatusText
    {
        get => statusText;
        set => SetProperty(ref statusText, value);
    }

    public SolidColorBrush StatusColor
    {
        get => statusColor;
        set => SetProperty(ref statusColor, value);
    }

    public double StatusOpacity
    {
        get => statusOpacity;
        set => SetProperty(ref statusOpacity, value);
    }
}
