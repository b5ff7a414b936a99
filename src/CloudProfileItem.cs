/*
 * Wraps a stored profile and its download state as one list row. Name and creation date come from
 * the profile, the delete and download commands come from the download state, and the row keeps
 * its own status text, colour, opacity and delete visibility for display.
 */
using System.Windows;
using System.Windows.Media;

internal sealed class CloudProfileItem : ObservableModel
{
    public CloudProfileItem(SourceItem profile, DownloadState downloadState)
    {
        this.profile = profile;
        this.downloadState = downloadState;
    }

    public Visibility DeleteVisibility
    {
        get => this.deleteVisibility;
        set => this.deleteVisibility = value;
    }

    public string StatusText
    {
        get => this.statusText;
        set => this.SetProperty(ref this.statusText, value);
    }

    /// <summary>
    /// Runs one server request for the row at a time and shows its outcome or error.
    /// </summary>
    internal async System.Threading.Tasks.Task RunAsync(System.Func<System.Threading.Tasks.Task<string>> work)
    {
        if (this.isBusy)
        {
            return;
        }
        this.isBusy = true;
        try
        {
            this.StatusText = await work();
        }
        catch (System.Exception ex)
        {
            this.StatusText = ex.Message;
        }
        finally
        {
            this.isBusy = false;
        }
    }

    public SolidColorBrush StatusColor
    {
        get => this.statusColor;
        set => this.statusColor = value;
    }

    public double StatusOpacity
    {
        get => this.statusOpacity;
        set => this.statusOpacity = value;
    }

    /// <summary>
    /// Name, DateCreated, Delete and Download read through profile or downloadState on every get,
    /// so both fields must be set before a binding reads them; otherwise the get throws
    /// NullReferenceException.
    /// </summary>
    public string Name
    {
        get => this.profile.Name;
    }

    public string DateCreated
    {
        get => this.profile.DateCreated.ToString();
    }

    public RelayCommand Delete
    {
        get => this.downloadState.DeleteCommand;
    }

    public RelayCommand Download
    {
        get => this.downloadState.DownloadCommand;
    }

    private SourceItem profile;
    private DownloadState downloadState;
    private Visibility deleteVisibility;
    private string statusText;
    private SolidColorBrush statusColor;
    private double statusOpacity;
    private bool isBusy;
}
