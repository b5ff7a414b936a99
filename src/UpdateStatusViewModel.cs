/*
 * Exposes the self-update screen's state for WPF binding: versions, status and description text,
 * download progress and which controls show. The view acts through two RelayCommands and reads
 * get-only properties, while the class keeps a CancellationTokenSource that Dispose lets the owner
 * release.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Windows;
using App.Views;
internal sealed partial class UpdateStatusViewModel : ObservableModel, IDisposable
{
private readonly FileDownloader downloader;
private readonly string currentVersion;
/// <summary>
/// Nullable so an unset override stays distinct from an explicit true or false.
/// </summary>
private readonly bool? startupOverride;
private CancellationTokenSource cancellationSource;
private ReleaseInfo3 latestRelease;
private StartupStep startupStep;
private bool isChecking;
private bool isDisposed;
private string availableVersion;
private string downloadedFilePath;
private UpdateState state;
private string headerStatusText;
private string displayVersion;
private string descriptionText;
private string primaryActionText;
private string progressText;
private string progressPercentText;
private double updateProgress;
private bool isProgressIndeterminate;
/// <summary>
/// Held as WPF Visibility values so the view can bind them directly, with no converter.
/// </summary>
private Visibility primaryActionVisibility;
private Visibility updateIconVisibility;
private Visibility updateProgressVisibility;
private Visibility skipUpdateVisibility;
private Visibility interactionBlockerVisibility;
private readonly RelayCommand primaryActionCommand;
private readonly RelayCommand skipUpdateCommand;
public RelayCommand PrimaryActionCommand { get; }
public RelayCommand SkipUpdateCommand { get; }
/// <summary>
/// Setters are private, so only this view model changes what the bound view shows.
/// </summary>
public UpdateState State { get => state; private set => SetProperty(ref state, value); }
public string HeaderStatusText { get => headerStatusText; private set => SetProperty(ref headerStatusText, value); }
public string DisplayVersion { get => displayVersion; private set => SetProperty(ref displayVersion, value); }
public string DescriptionText { get => descriptionText; private set => SetProperty(ref descriptionText, value); }
public string PrimaryActionText { get => primaryActionText; private set => SetProperty(ref primaryActionText, value); }
public string ProgressText { get => progressText; private set => SetProperty(ref progressText, value); }
public string ProgressPercentText { get => progressPercentText; private set => SetProperty(ref progressPercentText, value); }
public double UpdateProgress { get => updateProgress; private set => SetProperty(ref updateProgress, value); }
public bool IsProgressIndeterminate { get => isProgressIndeterminate; private set => SetProperty(ref isProgressIndeterminate, value); }
public Visibility PrimaryActionVisibility { get => primaryActionVisibility; private set => SetProperty(ref primaryActionVisibility, value); }
public Visibility UpdateIconVisibility { get => updateIconVisibility; private set => SetProperty(ref updateIconVisibility, value); }
public Visibility UpdateProgressVisibility { get => updateProgressVisibility; private set => SetProperty(ref updateProgressVisibility, value); }
public Visibility SkipUpdateVisibility { get => skipUpdateVisibility; private set => SetProperty(ref skipUpdateVisibility, value); }
public Visibility InteractionBlockerVisibility { get => interactionBlockerVisibility; private set => SetProperty(ref interactionBlockerVisibility, value); }

    public UpdateStatusViewModel()
    {
        this.currentVersion = typeof(UpdateStatusViewModel).Assembly.GetName().Version?.ToString(3) ?? "0.0.0";
        this.downloader = new FileDownloader(ConfigData.Load().ApiEndpoint);
        this.primaryActionCommand = new RelayCommand(async () => await (this.state == UpdateState.Available ? this.UpdateAsync() : this.CheckAsync()));
        this.skipUpdateCommand = new RelayCommand(this.SkipUpdate);
        this.PrimaryActionCommand = this.primaryActionCommand;
        this.SkipUpdateCommand = this.skipUpdateCommand;
        this.DisplayVersion = this.currentVersion;
        this.Show(UpdateState.Idle, "Version " + this.currentVersion, "Check whether a newer version is out.");
        _ = this.CheckAsync();
    }

    /// <summary>
    /// Asks the server for its release and offers it when its version is newer than this one.
    /// </summary>
    private async Task CheckAsync()
    {
        if (this.isChecking)
        {
            return;
        }
        this.isChecking = true;
        this.cancellationSource?.Dispose();
        this.cancellationSource = new CancellationTokenSource();
        this.startupStep = StartupStep.Metadata;
        this.Show(UpdateState.Checking, "Checking for updates", "Reading the release info from the server.");
        try
        {
            this.latestRelease = await UpdateDownloader.GetLatestReleaseAsync(this.cancellationSource.Token);
            this.availableVersion = this.latestRelease?.Version;
            UpdateChecker.UpdateAvailable = Version.TryParse(this.availableVersion, out Version latest) && latest > Version.Parse(this.currentVersion);
            if (UpdateChecker.UpdateAvailable)
            {
                this.DisplayVersion = this.availableVersion;
                this.Show(UpdateState.Available, "Version " + this.availableVersion + " is out", this.latestRelease.Notes ?? string.Empty);
            }
            else
            {
                this.Show(UpdateState.UpToDate, "Program is up to date", "Version " + this.currentVersion + " is the latest.");
            }
        }
        catch (Exception ex) when (ex is InvalidOperationException || ex is HttpRequestException || ex is OperationCanceledException || ex is JsonException || ex is UriFormatException)
        {
            this.Show(UpdateState.Failed, "The update check failed", ex.Message);
        }
        finally
        {
            this.isChecking = false;
        }
    }

    /// <summary>
    /// Downloads the release's installer from the first address that answers, starts it and closes
    /// the program, which the installer replaces.
    /// </summary>
    private async Task UpdateAsync()
    {
        this.startupStep = StartupStep.Network;
        this.Show(UpdateState.Downloading, "Downloading version " + this.availableVersion, this.latestRelease.Notes ?? string.Empty);
        Progress<double> progress = new Progress<double>(p =>
        {
            this.UpdateProgress = p;
            this.ProgressPercentText = $"{p:0}%";
        });
        this.downloadedFilePath = null;
        foreach (Uri url in this.latestRelease.DownloadUrls ?? Array.Empty<Uri>())
        {
            try
            {
                this.downloadedFilePath = await this.downloader.DownloadAsync(url, progress);
                break;
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is IOException || ex is OperationCanceledException || ex is UriFormatException)
            {
                this.ProgressText = url + ": " + ex.Message;
            }
        }
        if (this.downloadedFilePath == null)
        {
            this.startupStep = StartupStep.MirrorsUnavailable;
            this.Show(UpdateState.Failed, "The update could not be downloaded", "No download address of version " + this.availableVersion + " answered. " + this.ProgressText);
            return;
        }
        this.startupStep = StartupStep.Apply;
        this.Show(UpdateState.Installing, "Installing version " + this.availableVersion, "The installer starts and Program closes.");
        try
        {
            Process.Start(new ProcessStartInfo(this.downloadedFilePath) { UseShellExecute = true });
            Application.Current.Shutdown();
        }
        catch (Win32Exception ex)
        {
            this.Show(UpdateState.Failed, "The installer did not start", ex.Message);
        }
    }

    /// <summary>
    /// Leaves the offered version: the program stays as it is until the next check.
    /// </summary>
    private void SkipUpdate()
    {
        UpdateChecker.UpdateAvailable = false;
        this.DisplayVersion = this.currentVersion;
        this.Show(UpdateState.Skipped, "Version " + this.availableVersion + " skipped", "Program stays at version " + this.currentVersion + ".");
    }

    /// <summary>
    /// Sets the state with its texts, and which controls show for it.
    /// </summary>
    private void Show(UpdateState newState, string header, string description)
    {
        bool busy = newState is UpdateState.Checking or UpdateState.Downloading or UpdateState.Installing;
        this.State = newState;
        this.HeaderStatusText = header;
        this.DescriptionText = description;
        this.PrimaryActionText = newState == UpdateState.Available ? "Update" : "Check for updates";
        this.ProgressText = !busy ? this.ProgressText : this.startupStep switch
        {
            StartupStep.Metadata => "Reading the release info",
            StartupStep.Network => "Downloading",
            _ => "Starting the installer",
        };
        this.IsProgressIndeterminate = newState == UpdateState.Checking;
        this.PrimaryActionVisibility = busy ? Visibility.Collapsed : Visibility.Visible;
        this.UpdateIconVisibility = newState == UpdateState.Available ? Visibility.Visible : Visibility.Collapsed;
        this.UpdateProgressVisibility = busy ? Visibility.Visible : Visibility.Collapsed;
        this.SkipUpdateVisibility = newState == UpdateState.Available ? Visibility.Visible : Visibility.Collapsed;
        this.InteractionBlockerVisibility = newState is UpdateState.Downloading or UpdateState.Installing ? Visibility.Visible : Visibility.Collapsed;
    }

    public void Dispose()
    {
        if (this.isDisposed)
        {
            return;
        }
        this.isDisposed = true;
        this.cancellationSource?.Dispose();
    }
}
