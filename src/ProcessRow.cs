/// <summary>
/// Tracks one row's current option text and whether it has finished, and both go through Set.
/// </summary>
public sealed class ProcessRow : ObservableModel
{
    private string _optCurrent;
    private bool _isFinished;

    public string OptCurrent
    {
        get => _optCurrent;
        set => Set(ref _optCurrent, value);
    }

    public bool IsFinished
    {
        get => _isFinished;
        set => Set(ref _isFinished, value);
    }
}
