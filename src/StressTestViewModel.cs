/*
 * View-model state for a stress test: lists of cores and metrics, user choices such as target
 * mode, workload, SMT, duration and selected core, and run output such as status, elapsed text,
 * progress, errors and Whea text.
 */
using System.Collections.ObjectModel;

internal sealed class StressTestViewModel : ObservableModel
{
    public ObservableCollection<CoreInfo> Cores { get; }

    public ObservableCollection<MetricInfo> Metrics { get; }

    /// <summary>
    /// Outside code can read these run flags and outputs, but only this class can set them.
    /// </summary>
    public bool IsRunning { get; private set; }

    /// <summary>
    /// Unlike the other run flags, any code in the assembly can set this one.
    /// </summary>
    public bool IsPreparing { get; internal set; }

    public bool HasResult { get; private set; }

    public int TargetMode { get; set; }

    public int WorkloadIndex { get; set; }

    public bool UseSmt { get; set; }

    /// <summary>
    /// Kept as a string, so turning it into a number of minutes happens outside this property.
    /// </summary>
    public string DurationMinutes { get; set; }

    public CoreInfo SelectedCore { get; set; }

    public string Status { get; private set; }

    public string ElapsedText { get; private set; }

    public double Progress { get; private set; }

    public string Errors { get; private set; }

    public string Whea { get; private set; }
}
