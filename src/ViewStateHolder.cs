using System;
using System.Diagnostics;

/// <summary>
/// Log sink that holds one session context.
/// </summary>
public sealed class ViewStateHolder : ILogSink
{
    private SessionContext session;

    public SessionContext GetContext() => session;

    public void SetContext(SessionContext context) => session = context;

    public TraceLevel GetLevel() => TraceLevel.Verbose;

    public void Log(TraceLevel level, string message, Exception exception) => Trace.WriteLine(exception == null ? $"{level}: {message}" : $"{level}: {message} {exception}");

    public void LogInfo(string message, object[] args) => Log(TraceLevel.Info, string.Format(message, args), null);

    public void LogWarning(string message, object[] args) => Log(TraceLevel.Warning, string.Format(message, args), null);

    public void LogError(string message, object[] args) => Log(TraceLevel.Error, string.Format(message, args), null);

    public void LogDebug(string message, object[] args) => Log(TraceLevel.Verbose, string.Format(message, args), null);
}
