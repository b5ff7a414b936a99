/*
 * Panel model for a service group. It holds the enabled state, a pending count, a cancellation
 * source, a progress reporter and its visibility, a public busy flag and a command, plus status
 * text, colour and opacity.
 */
using System.Threading;
using System.Windows;
using System.Windows.Media;

internal sealed class StatusPanel : ObservableModel, ProblemItem
{
    private readonly ServiceGroup _group;
    private bool? _isEnabled;
    private int _pendingCount;
    private CancellationTokenSource _cts;
    private dlm.ProgressReporter _progress;
    private Visibility _progressVisibility;
    public bool IsBusy;
    private RelayCommand _command;

    public string StatusText { get; set; }

    public SolidColorBrush StatusColor { get; set; }

    public double StatusOpacity { get; set; }
}
