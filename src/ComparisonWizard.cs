/*
 * Runs the first-run wizard as a view model over a WizardState kept as JSON at StatePath. The
 * constructor loads that state, wires the navigation and benchmark commands, and starts a
 * one-second timer that keeps reloading the file. The static Update does load-change-save, so the
 * profile wizard can record steps in the same file. RunComparisonBenchmarkAsync stores the first
 * CPU score as Before with a timestamp and the next as After. Reboot detection compares that
 * timestamp with the boot time, which is the current time minus Uptime.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Newtonsoft.Json;

/// <summary>
/// The first-run wizard: the optimization's steps (started and applied through the profile
/// wizard), a restore point as back-up, the installed apps, and a benchmark run before and after
/// the optimization (after a restart and a short settling time) to compare them. Its progress is
/// kept in the program's folder, so that it lasts over the restart.
/// </summary>

internal sealed class ComparisonWizard : ObservableModel
{
    /// <summary>
    /// The timer polls the file, so steps recorded elsewhere appear here. It stops once uptime
    /// reaches SettlingTime.
    /// </summary>
    private readonly System.Windows.Threading.DispatcherTimer ProgressTimer;
    private bool _StartedOptimization;
    private readonly RelayCommand _GoToBackUpCommand;
    private readonly RelayCommand _GoToAppsCommand;
    private readonly RelayCommand _RunComparisonBenchmarkCommand;
    private readonly RelayCommand _FinishCommand;
    private readonly RelayCommand _SkipCommand;
    /// <summary>
    /// StatePath is internal static and not readonly. Update, which the profile wizard also calls,
    /// reads and writes this same path.
    /// </summary>
    internal static string StatePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "first-run.json");
    private static readonly TimeSpan SettlingTime = TimeSpan.FromMinutes(2);
    private static readonly TimeSpan RunDuration = TimeSpan.FromSeconds(10);
    private WizardState state;
    private bool running;

    public ComparisonWizard()
    {
        // Reload must run first, because the command predicates and the status properties
        // dereference state.
        Reload();
        this._GoToBackUpCommand = new RelayCommand(() =>
        {
            Change(x => x.VisitedBackUp = true);
            PageNavigator.Instance.Navigate(typeof(App.Views.SystemRestorePage));
        });
        this._GoToAppsCommand = new RelayCommand(() =>
        {
            Change(x => x.VisitedApps = true);
            PageNavigator.Instance.Navigate(typeof(App.Views.StorePage));
        });
        // The run command is enabled only while no run is in progress. It also needs either no
        // first result yet, or a reboot since the first run, two minutes of uptime and no second
        // result. With Before set and no restart, the command stays disabled.
        this._RunComparisonBenchmarkCommand = new RelayCommand(_ => _ = RunComparisonBenchmarkAsync(), _ => !this.running && (this.state.Before == null || (this.ComparisonRebooted && this.ComparisonDelayElapsed && !this.ComparisonCompleted)));
        this._FinishCommand = new RelayCommand(_ => PageNavigator.Instance.GoBack(), _ => this.CanFinish);
        this._SkipCommand = new RelayCommand(() => PageNavigator.Instance.GoBack());
        this.ProgressTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        this.ProgressTimer.Tick += (_, _) =>
        {
            Reload();
            if (this.ComparisonDelayElapsed)
            {
                this.ProgressTimer.Stop();
            }
        };
        this.ProgressTimer.Start();
    }

    public RelayCommand GoToBackUpCommand => this._GoToBackUpCommand;

    public RelayCommand GoToAppsCommand => this._GoToAppsCommand;

    public RelayCommand RunComparisonBenchmarkCommand => this._RunComparisonBenchmarkCommand;

    public RelayCommand FinishCommand => this._FinishCommand;

    public RelayCommand SkipCommand => this._SkipCommand;

    public bool StartedOptimization => this._StartedOptimization;

    public bool AppliedOptimization => this.state.Applied;

    public bool VisitedBackUp => this.state.VisitedBackUp;

    public bool VisitedApps => this.state.VisitedApps;

    /// <summary>
    /// The first run has to come before the optimization is applied.
    /// </summary>
    public bool ComparisonStepVisible => this.state.Before != null || !this.AppliedOptimization;

    public bool ComparisonCompleted => this.state.After != null;

    /// <summary>
    /// Boot time is UtcNow minus Uptime. For example, with BeforeUtc at 10:00, a current time of
    /// 12:00 and 30 minutes of uptime, boot was at 11:30, so this is true. A null BeforeUtc makes
    /// the lifted comparison false.
    /// </summary>
    public bool ComparisonRebooted => this.state.BeforeUtc < DateTime.UtcNow - Uptime;

    /// <summary>
    /// This depends only on time since boot, not on whether a first run exists.
    /// </summary>
    public bool ComparisonDelayElapsed => Uptime >= SettlingTime;

    public bool ComparisonReady => this.ComparisonCompleted;

    public string ComparisonRebootStatus => this.ComparisonRebooted ? "Windows has restarted since the first run" : "Apply the optimization and restart Windows before the second run";

    /// <summary>
    /// The remaining wait is shown as m:ss; at 45 seconds of uptime it reads "1:15". That branch
    /// runs only before SettlingTime is reached, so the value is never negative.
    /// </summary>
    public string ComparisonDelayStatus => this.ComparisonDelayElapsed ? "The system has settled" : "Wait " + (SettlingTime - Uptime).ToString(@"m\:ss") + " after the restart";

    /// <summary>
    /// The change is After divided by Before, minus 1. Scores of 1000 and 1100 show "+10.0%". The
    /// completed branch reads Before.Value, relying on RunComparisonBenchmarkAsync setting After
    /// only when Before already exists.
    /// </summary>
    public string ComparisonResultStatus => this.running ? "Running the benchmark..."
        : this.ComparisonCompleted ? "Before " + this.state.Before.Value.ToString("N0") + " MB/s, after " + this.state.After.Value.ToString("N0") + " MB/s (" + (this.state.After.Value / this.state.Before.Value - 1).ToString("+0.0%;-0.0%") + ")"
        : this.state.Before != null ? "First run: " + this.state.Before.Value.ToString("N0") + " MB/s" : "Run the benchmark once before the optimization";

    /// <summary>
    /// Environment.TickCount64 counts milliseconds since the system started, so this value resets
    /// on every restart.
    /// </summary>
    private static TimeSpan Uptime => TimeSpan.FromMilliseconds(Environment.TickCount64);

    public bool CanFinish => this.AppliedOptimization;

    /// <summary>
    /// Adds one for each of four flags, giving 0 to 4. The comparison runs are not counted.
    /// </summary>
    public int CompletedSteps => (this.StartedOptimization ? 1 : 0)
        + (this.AppliedOptimization ? 1 : 0)
        + (this.VisitedBackUp ? 1 : 0)
        + (this.VisitedApps ? 1 : 0);

    public Visibility FinishButtonVisibility => this.AppliedOptimization ? Visibility.Visible : Visibility.Collapsed;

    public Visibility SkipButtonVisibility => this.AppliedOptimization ? Visibility.Collapsed : Visibility.Visible;

    public Visibility ComparisonStepVisibility => this.ComparisonStepVisible ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// ComparisonReady mirrors ComparisonCompleted, so the run button hides once After is stored.
    /// </summary>
    public Visibility ComparisonRunButtonVisibility => this.ComparisonReady ? Visibility.Collapsed : Visibility.Visible;

    public Visibility ComparisonResultVisibility => this.ComparisonReady ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Changes the kept progress (the profile wizard records the optimization's steps here too).
    /// </summary>
    internal static WizardState Update(Action<WizardState> change)
    {
        // Loading fresh, instead of using a cached copy, keeps changes another caller wrote since
        // the last read. The directory is created before writing, for the first save.
        WizardState state = Load();
        change(state);
        Directory.CreateDirectory(Path.GetDirectoryName(StatePath));
        File.WriteAllText(StatePath, JsonConvert.SerializeObject(state));
        return state;
    }

    /// <summary>
    /// Reads the kept progress again, as the profile wizard may have moved it on.
    /// </summary>
    internal void Reload()
    {
        this.state = Load();
        this._StartedOptimization = this.state.Started;
        // An empty property name tells bindings that every property may have changed.
        OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// When there is no file yet, a default state is used, with all flags false and all results
    /// null.
    /// </summary>
    private static WizardState Load() => File.Exists(StatePath) ? JsonConvert.DeserializeObject<WizardState>(File.ReadAllText(StatePath)) : new WizardState();

    private void Change(Action<WizardState> change)
    {
        // Update writes the change to disk, and the returned state replaces the in-memory copy.
        this.state = Update(change);
        OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// The first run before the optimization, the second after it.
    /// </summary>
    private async Task RunComparisonBenchmarkAsync()
    {
        // The running flag blocks the command's CanExecute and switches the status text to the
        // running message.
        this.running = true;
        OnPropertyChanged(string.Empty);
        // The run lasts a fixed ten seconds and cannot be cancelled.
        BenchmarkReport report = await new BenchmarkViewModel().RunAsync(RunDuration, CancellationToken.None);
        this.running = false;
        // On the first run, Before becomes the CPU score, BeforeUtc becomes now and After is
        // cleared. Later runs keep Before and BeforeUtc and only set After. The timestamp is taken
        // after the run finishes.
        Change(x => (x.Before, x.BeforeUtc, x.After) = x.Before == null ? (report.Score.Cpu, DateTime.UtcNow, null) : (x.Before, x.BeforeUtc, report.Score.Cpu));
    }

    /// <summary>
    /// This is the shape written to the JSON file. Nullable members stay null until the matching
    /// run happens.
    /// </summary>
    internal sealed class WizardState
    {
        public bool Started { get; set; }

        public bool Applied { get; set; }

        public bool VisitedBackUp { get; set; }

        public bool VisitedApps { get; set; }

        public double? Before { get; set; }

        public DateTime? BeforeUtc { get; set; }

        public double? After { get; set; }
    }
}
