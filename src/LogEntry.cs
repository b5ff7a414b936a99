/// <summary>
/// Log line holding the current operation's text and a finished flag.
/// </summary>
public sealed class LogEntry : NotifyingModel
{
    private string optCurrent;
    private bool isFinished;

    public string OptCurrent { get; set; }

    public bool IsFinished { get; set; }
}
