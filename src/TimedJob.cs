using System;

public sealed class TimedJob
{
    private string name;
    private FileJournal journal;
    private bool isRunning;
    private Action action;
    private TimeSpan interval;
}
