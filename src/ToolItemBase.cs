/*
 * Abstract base for one tool entry: each tool supplies its name, description, pro flag, an
 * applicability check, a payload and an async run. The base keeps the shared status text, brush
 * and opacity, plus running and busy flags and a cancellation source that derived tools reach
 * directly.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

internal abstract class ToolItemBase : ObservableModel
{
    protected ServiceMonitor operation;
    protected bool isRunning;
    protected bool isBusy;
    protected System.Threading.CancellationTokenSource cancelSource;
    private System.Windows.Media.SolidColorBrush statusForeground;
    private double statusOpacity;
    private string status;

    public abstract string Name
    {
        get;
        set;
    }

    public abstract string Description
    {
        get;
    }

    public abstract bool IsPro
    {
        get;
    }

    protected abstract bool IsApplicable();

    protected abstract object GetPayload();

    protected abstract Task RunAsync();

    public bool ToDelete
    {
        get;
        set;
    }

    public System.Windows.Media.SolidColorBrush StatusForeground
    {
        get => this.statusForeground;
        set => this.statusForeground = value;
    }

    public double StatusOpacity
    {
        get => this.statusOpacity;
        set => this.statusOpacity = value;
    }

    /// <summary>
    /// These setters only store the value; they raise no change notice for bindings.
    /// </summary>
    public string Status
    {
        get => this.status;
        set => this.status = value;
    }

    public System.Windows.Visibility ProVisibility
    {
        get;
    }
}
