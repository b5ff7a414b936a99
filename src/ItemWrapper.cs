/*
 * Logging sink that writes to System.Diagnostics.Trace only while isEnabled is true; it also holds
 * a SessionContext through a getter and setter. The four level helpers build their text with
 * string.Format and pass it to Log without an exception.
 */
#nullable disable
using System;
using System.Diagnostics;

public sealed class ItemWrapper : ILogSink
{
  private SessionContext context;
  private bool isEnabled;

  public SessionContext GetContext() => context;

  public void SetContext(SessionContext context) => this.context = context;

  /// <summary>
  /// Maps the enabled flag straight to Verbose or Off; no level between them is returned.
  /// </summary>
  public TraceLevel GetLevel() => isEnabled ? TraceLevel.Verbose : TraceLevel.Off;

  public void Log(TraceLevel level, string message, Exception exception)
  {
    if (isEnabled)
    {
      // Example: level Warning with message "disk low" and no exception gives "Warning: disk low";
      // an exception's ToString is appended after a space.
      Trace.WriteLine(exception == null ? $"{level}: {message}" : $"{level}: {message} {exception}");
    }
  }

  /// <summary>
  /// string.Format runs before Log checks isEnabled, so a placeholder index beyond args throws
  /// FormatException even while logging is off.
  /// </summary>
  public void LogInfo(string message, object[] args) => Log(TraceLevel.Info, string.Format(message, args), null);

  public void LogWarning(string message, object[] args) => Log(TraceLevel.Warning, string.Format(message, args), null);

  public void LogError(string message, object[] args) => Log(TraceLevel.Error, string.Format(message, args), null);

  public void LogDebug(string message, object[] args) => Log(TraceLevel.Verbose, string.Format(message, args), null);
}
