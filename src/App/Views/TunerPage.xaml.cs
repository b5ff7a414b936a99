/*
 * Sets up a WPF page whose constructor builds one tuning runner and shares it between two view
 * models. The page binds to the PBO tuner model, while the auto-tuning panel binds to its own
 * model. Fields track scan, monitor and auto-tune tasks with their cancellation sources and state
 * flags.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class TunerPage : Page
    {
        private readonly PboTunerViewModel _viewModel;
        private readonly AutoTuningViewModel _autoTuningViewModel;
        private CancellationTokenSource _scanCts;
        private Task _scanTask;
        private Task _monitorTask;
        private bool _isScanning;
        private bool _isApplying;
        private CancellationTokenSource _monitorCts;
        private bool _isMonitoring;
        private bool _isLoaded;
        private int _retryCount;
        private Task _autoTuneTask;
        private CancellationTokenSource _autoTuneCts;
        private bool _isAutoTuning;
        private bool _isClosing;
        private bool _isRestoring;
        private readonly DispatcherTimer _refreshTimer;
        private Window _ownerWindow;
        private bool _isInitialized;
        private bool _isSuspended;

        public TunerPage()
        {
            InitializeComponent();
            // The processor-identifier lookup is passed as a delegate, so the environment variable
            // is read only when the runner invokes it. The SMU receives the logical processor
            // count.
            AmdPboTuningRunner runner = new AmdPboTuningRunner(new LibreHardwareMonitor.PawnIo.RyzenSmu(System.Environment.ProcessorCount), () => System.Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"));
            this._autoTuningViewModel = new AutoTuningViewModel(runner, new NullSession(), new BiosWriterUnavailable());
            this._viewModel = new PboTunerViewModel(runner);
            this.DataContext = this._viewModel;
            // An explicit DataContext on the panel overrides the one it would inherit from the
            // page, so the panel's bindings resolve against the auto-tuning model instead of the
            // PBO tuner model.
            this.AutoTuningPanel.DataContext = this._autoTuningViewModel;
        }

        public object Product
        {
            get;
        }
    }
}
