/*
 * Exposes the self-update screen's state for WPF binding: versions, status and description text,
 * download progress and which controls show. The view acts through two RelayCommands and reads
 * get-only properties, while the class keeps a CancellationTokenSource that Dispose lets the owner
 * release.
 */
using System;
using System.Threading;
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
public UpdateState State { get; private set; }
public string HeaderStatusText { get; private set; }
public string DisplayVersion { get; private set; }
public string DescriptionText { get; private set; }
public string PrimaryActionText { get; private set; }
public string ProgressText { get; private set; }
public string ProgressPercentText { get; private set; }
public double UpdateProgress { get; private set; }
public bool IsProgressIndeterminate { get; private set; }
public Visibility PrimaryActionVisibility { get; private set; }
public Visibility UpdateIconVisibility { get; private set; }
public Visibility UpdateProgressVisibility { get; private set; }
public Visibility SkipUpdateVisibility { get; private set; }
public Visibility InteractionBlockerVisibility { get; private set; }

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
