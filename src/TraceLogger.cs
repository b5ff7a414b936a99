/*
 * Log sink that writes straight to System.Diagnostics.Trace. Messages more detailed than the
 * current level are dropped; the rest become one line of level, message and optional exception
 * text. Convenience methods call string.Format before Log, so a null args array or a bad
 * placeholder throws before any filtering.
 */
using System;
using System.Diagnostics;

internal sealed partial class TraceLogger : ILogSink
{
    private TraceLevel _level;
    private SessionContext _context;

    public TraceLevel GetLevel() => _level;

    public void Log(TraceLevel level, string message, Exception exception)
    {
        // Higher TraceLevel values mean more detail, so with _level at Error (1), a Warning (2)
        // returns here.
        if (level > _level)
        {
            return;
        }
        // Output goes to whatever Trace listeners are registered.
        Trace.WriteLine(exception == null ? $"{level}: {message}" : $"{level}: {message} {exception}");
    }

    public SessionContext GetContext() => _context;

    public void SetContext(SessionContext context) => _context = context;

    public void LogInfo(string message, object[] args) => Log(TraceLevel.Info, string.Format(message, args), null);

    public void LogWarning(string message, object[] args) => Log(TraceLevel.Warning, string.Format(message, args), null);

    public void LogError(string message, object[] args) => Log(TraceLevel.Error, string.Format(message, args), null);

    public void LogDebug(string message, object[] args) => Log(TraceLevel.Verbose, string.Format(message, args), null);
}
