/*
 * Bindable state for an update screen. The busy and problem flags drive the visibility of the
 * progress area and the update button. Status text, progress text, download progress and the
 * package list report on the update.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

public sealed class UpdateViewModel : ObservableModel
{
    private bool _hasProblem;
    private bool _isBusy;
    private double _downloadProgress;
    private string _statusText;
    private string _progressText;
    private readonly ObservableCollection<PackageItem> _packages = new();
    private readonly RelayCommand _updateCommand;

    public ObservableCollection<PackageItem> Packages => _packages;

    public bool HasProblem
    {
        get => _hasProblem;
        set
        {
            // The dependent visibility notification is raised only when SetField returns true, so
            // assigning the current value raises nothing extra.
            if (SetField(ref _hasProblem, value))
            {
                OnPropertyChanged(nameof(UpdateButtonVisibility));
            }
        }
    }

    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            if (SetField(ref _isBusy, value))
            {
                OnPropertyChanged(nameof(ProgressVisibility));
                OnPropertyChanged(nameof(UpdateButtonVisibility));
            }
        }
    }

    public double DownloadProgress
    {
        get => _downloadProgress;
        set => SetField(ref _downloadProgress, value);
    }

    public string StatusText
    {
        get => _statusText;
        set => SetField(ref _statusText, value);
    }

    public string ProgressText
    {
        get => _progressText;
        set => SetField(ref _progressText, value);
    }

    public Visibility ProgressVisibility => IsBusy ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Visible only when there is a problem and no update is running. For example, HasProblem true
    /// with IsBusy true gives Collapsed, which is why IsBusy also notifies this property.
    /// </summary>
    public Visibility UpdateButtonVisibility => HasProblem && !IsBusy ? Visibility.Visible : Visibility.Collapsed;

    public string MinimumVersionText { get; } = string.Empty;

    public RelayCommand UpdateCommand => _updateCommand;
}
