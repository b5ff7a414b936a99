/*
 * Drives a timed benchmark through the Offer, Running, Completed, Canceled and Error states, and
 * derives every visibility and command flag from State and OperationActive. Start and Retry call
 * RunAsync, which makes a fresh cancellation source, awaits the benchmark and stores its report.
 * Show then maps the outcome onto a state, setting all three fields together before it raises one
 * notification for every property.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// The system benchmark's steps: the offer to run it (start or skip), the run (cancel), and its
/// end (completed: continue uploads the result; cancelled or failed: retry), with back to the
/// page before.
/// </summary>
internal sealed class BenchmarkViewModel2 : ObservableModel
{
    /// <summary>
    /// One value sets both the run length passed to Benchmark.RunAsync and the seconds shown in
    /// OperationDescription, so changing it changes both.
    /// </summary>
    private static readonly TimeSpan RunDuration = TimeSpan.FromSeconds(10);
    private CancellationTokenSource cancellation;
    private BenchmarkReport report;

    public BenchmarkViewModel2() : this(new BenchmarkViewModel())
    {
    }

    internal BenchmarkViewModel2(BenchmarkViewModel benchmark)
    {
        Benchmark = benchmark;
        // Start is enabled only while no run is active. The returned task is discarded, so
        // outcomes reach the view only through Show.
        StartCommand = new RelayCommand(_ => _ = RunAsync(), _ => !OperationActive);
        // The null-conditional call makes Cancel a no-op until the first run has created a source.
        CancelCommand = new RelayCommand(_ => this.cancellation?.Cancel(), _ => CanCancel);
        RetryCommand = new RelayCommand(_ => _ = RunAsync(), _ => CanRetry);
        SkipCommand = new RelayCommand(_ => PageNavigator.Instance.GoBack(), _ => IsOfferVisible);
        // Continue is enabled only in the Completed state, which Show reaches only after RunAsync
        // has stored a finished run's report.
        ContinueCommand = new RelayCommand(_ => _ = Benchmark.SubmitAsync(this.report, false), _ => IsCompletedVisible);
        BackCommand = new RelayCommand(_ => PageNavigator.Instance.GoBack(), _ => CanNavigateBack);
    }

    public RelayCommand StartCommand { get; }

    public RelayCommand CancelCommand { get; }

    public RelayCommand RetryCommand { get; }

    public RelayCommand SkipCommand { get; }

    public RelayCommand ContinueCommand { get; }

    public RelayCommand BackCommand { get; }

    public BenchmarkViewModel Benchmark { get; }

    /// <summary>
    /// This is null until a run yields a report with a CPU score. N0 formats with group separators
    /// and no decimals, so 12345.6 becomes 12,346 under an English culture.
    /// </summary>
    public string ScoreValue => this.report?.Score?.Cpu?.ToString("N0");

    public string ScoreLabel => "MB/s hashed on " + Environment.ProcessorCount + " threads";

    public BenchmarkState State { get; private set; }

    public bool OperationActive { get; private set; }

    public bool IsOfferVisible => State == BenchmarkState.Offer;

    public bool IsOperationVisible => State == BenchmarkState.Running;

    public bool IsCompletedVisible => State == BenchmarkState.Completed;

    public bool IsCanceledVisible => State == BenchmarkState.Canceled;

    public bool IsErrorVisible => State == BenchmarkState.Error;

    public bool CanCancel => OperationActive;

    public bool CanRetry => State is BenchmarkState.Canceled or BenchmarkState.Error;

    public bool CanNavigateBack => !OperationActive;

    public bool IsNavigationBlocked => OperationActive;

    public string OperationTitle => "Running the benchmark";

    public string OperationDescription => "SHA-256 on every core for " + RunDuration.TotalSeconds + " seconds";

    public string ErrorTitle => "The benchmark stopped";

    public string ErrorMessage { get; private set; }

    private async Task RunAsync()
    {
        // A new source for each run means a Cancel aimed at an earlier run cannot trip this one,
        // and Retry after Canceled starts with a live token.
        this.cancellation = new CancellationTokenSource();
        Show(BenchmarkState.Running, true, null);
        try
        {
            this.report = await Benchmark.RunAsync(RunDuration, this.cancellation.Token);
            Show(BenchmarkState.Completed, false, null);
        }
        catch (OperationCanceledException)
        {
            // When the run is cancelled the assignment above never happens, so report keeps the
            // value from any earlier completed run.
            Show(BenchmarkState.Canceled, false, null);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // Only I/O and access errors become the Error state with their message; other
            // exceptions are not caught here.
            Show(BenchmarkState.Error, false, ex.Message);
        }
    }

    private void Show(BenchmarkState state, bool active, string error)
    {
        State = state;
        OperationActive = active;
        ErrorMessage = error;
        // An empty property name tells WPF bindings that every property changed, which refreshes
        // the derived visibility and Can values at once.
        OnPropertyChanged(string.Empty);
    }
}
