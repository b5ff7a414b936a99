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

    private bool toDelete;

    public bool ToDelete
    {
        get => this.toDelete;
        set => this.SetProperty(ref this.toDelete, value);
    }

    public System.Windows.Media.SolidColorBrush StatusForeground
    {
        get => this.statusForeground;
        set => this.SetProperty(ref this.statusForeground, value);
    }

    public double StatusOpacity
    {
        get => this.statusOpacity;
        set => this.SetProperty(ref this.statusOpacity, value);
    }

    public string Status
    {
        get => this.status;
        set => this.SetProperty(ref this.status, value);
    }

    public System.Windows.Visibility ProVisibility => this.IsPro ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

    /// <summary>
    /// Runs the tool once where it applies, showing its progress and outcome in Status; true when
    /// it ran to the end.
    /// </summary>
    public async Task<bool> Run()
    {
        if (this.isRunning || !this.IsApplicable())
        {
            return false;
        }
        this.isRunning = this.isBusy = true;
        this.StatusOpacity = 1;
        this.Status = "Cleaning…";
        try
        {
            await this.RunAsync();
            this.Status = "Done";
            return true;
        }
        catch (System.Exception ex)
        {
            this.Status = ex.Message;
            return false;
        }
        finally
        {
            this.isRunning = this.isBusy = false;
        }
    }
}
