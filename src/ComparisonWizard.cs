using System.Windows;

internal sealed class ComparisonWizard : ObservableModel
{
    private readonly System.Windows.Threading.DispatcherTimer ProgressTimer;
    private bool _StartedOptimization;
    private readonly RelayCommand _GoToBackUpCommand;
    private readonly RelayCommand _GoToAppsCommand;
    private readonly RelayCommand _RunComparisonBenchmarkCommand;
    private readonly RelayCommand _FinishCommand;
    private readonly RelayCommand _SkipCommand;

    public RelayCommand GoToBackUpCommand => this._GoToBackUpCommand;

    public RelayCommand GoToAppsCommand => this._GoToAppsCommand;

    public RelayCommand RunComparisonBenchmarkCommand => this._RunComparisonBenchmarkCommand;

    public RelayCommand FinishCommand => this._FinishCommand;

    public RelayCommand SkipCommand => this._SkipCommand;

    public bool StartedOptimization => this._StartedOptimization;

    public bool AppliedOptimization { get; }

    public bool VisitedBackUp { get; }

    public bool VisitedApps { get; }

    public bool ComparisonStepVisible { get; }

    public bool ComparisonCompleted { get; }

    public bool ComparisonRebooted { get; }

    public bool ComparisonDelayElapsed { get; }

    public bool ComparisonReady { get; }

    public string ComparisonRebootStatus { get; }

    public string ComparisonDelayStatus { get; }

    public string ComparisonResultStatus { get; }

    public bool CanFinish => this.AppliedOptimization;

    public int CompletedSteps => (this.StartedOptimization ? 1 : 0)
        + (this.AppliedOptimization ? 1 : 0)
        + (this.VisitedBackUp ? 1 : 0)
        + (this.VisitedApps ? 1 : 0);

    public Visibility FinishButtonVisibility => this.AppliedOptimization ? Visibility.Visible : Visibility.Collapsed;

    public Visibility SkipButtonVisibility => this.AppliedOptimization ? Visibility.Collapsed : Visibility.Visible;

    public Visibility ComparisonStepVisibility => this.ComparisonStepVisible ? Visibility.Visible : Visibility.Collapsed;

    public Visibility ComparisonRunButtonVisibility => this.ComparisonReady ? Visibility.Collapsed : Visibility.Visible;

    public Visibility ComparisonResultVisibility => this.ComparisonReady ? Visibility.Visible : Visibility.Collapsed;
}
