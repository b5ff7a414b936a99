/*
 * Monitor page state: a System.Timers.Timer for samples, the current value, and a storyboard with
 * an animating flag.
 */
namespace App.Views;

using System.Windows.Media.Animation;

public sealed partial class ProcessMonitorPage : System.Windows.Controls.Page
{
    private TimerService timerService;
    private readonly UpdateStatusViewModel viewModel;
    private bool isInitialized;
    private ScanResult lastResult;
    private System.Timers.Timer sampleTimer;
    private double currentValue;
    private bool isAnimating;
    private Storyboard storyboard;

    public ProcessMonitorPage()
    {
        InitializeComponent();
        viewModel = new UpdateStatusViewModel();
        DataContext = viewModel;
    }
}
