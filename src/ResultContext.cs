/*
 * Carries the outcome of one operation: an error, two data objects and a path, all read-only, plus
 * private completed and handled flags.
 */
using System;

public sealed class ResultContext
{
    private bool completed;
    private readonly Exception error;
    private readonly object primaryData;
    private readonly object secondaryData;
    private readonly string path;
    private bool handled;

    public Exception Error { get => error; }
    public object PrimaryData { get => primaryData; }
    public object SecondaryData { get => secondaryData; }
    public string Path { get => path; }
}
