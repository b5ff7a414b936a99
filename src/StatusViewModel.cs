/*
 * Status for a service entry: text, brush and opacity for display, a running flag read through
 * GetStatus, and a toggling state read through IsReady.
 */
using Material.Icons;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Media;

internal sealed class StatusViewModel : NotifyingModel, IStatusSource
{
    private readonly ServiceGroup _parent;

    /// <summary>
    /// Three states: null and false both count as ready, and only true counts as toggling.
    /// </summary>
    private bool? _isToggling = null;
    private string _customColor;
    private SolidColorBrush _statusColor;
    private double _statusOpacity = 1.0;
    private System.Threading.CancellationTokenSource _statusResetTokenSource;
    public string StatusText { get; set; }
    public SolidColorBrush StatusColor { get; set; }
    public double StatusOpacity { get; set; }
    private IconCatalog.IconEntry _service;
    private Visibility _startWithWindowsVisibility;
    public bool isRunning;
    private DelegateCommand _toggleCommand;

    /// <summary>
    /// Ready while the service is not being switched on or off.
    /// </summary>
    public bool IsReady() => _isToggling != true;

    public object GetStatus() => isRunning;

    /// <summary>
    /// The three status properties are plain auto-properties that announce nothing when set, so
    /// callers call this after changing them.
    /// </summary>
    public void Refresh()
    {
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(StatusColor));
        OnPropertyChanged(nameof(StatusOpacity));
    }
}
