internal sealed class BenchmarkViewModel2 : ObservableModel
{
    public RelayCommand StartCommand { get; }

    public RelayCommand CancelCommand { get; }

    public RelayCommand RetryCommand { get; }

    public RelayCommand SkipCommand { get; }

    public RelayCommand ContinueCommand { get; }

    public RelayCommand BackCommand { get; }

    public BenchmarkViewModel Benchmark { get; }

    public string ScoreValue { get; }

    public string ScoreLabel { get; }

    public BenchmarkState State { get; private set; }

    public bool OperationActive { get; private set; }

    public bool IsOfferVisible { get; }

    public bool IsOperationVisible { get; }

    public bool IsCompletedVisible { get; }

    public bool IsCanceledVisible { get; }

    public bool IsErrorVisible { get; }

    public bool CanCancel { get; }

    public bool CanRetry { get; }

    public bool CanNavigateBack { get; }

    public bool IsNavigationBlocked { get; }

    public string OperationTitle { get; }

    public string OperationDescription { get; }

    public string ErrorTitle { get; }

    public string ErrorMessage { get; }
}
