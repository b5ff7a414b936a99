public sealed partial class DocumentHost : ILogSink2
{
    private ajq document;
    /// <summary>
    /// This is the threshold that Write compares against, and it holds the enum's zero value until
    /// SetCurrent is called.
    /// </summary>
    private LoggingLevel current;

    public LoggingLevel GetCurrent() => current;

    public void SetCurrent(LoggingLevel level) => current = level;

    public void LogDebug(string format, object[] args) => Write(LoggingLevel.Debug, format, args);

    public void LogInformation(string format, object[] args) => Write(LoggingLevel.Information, format, args);

    public void LogWarning(string format, object[] args) => Write(LoggingLevel.Warning, format, args);

    public void LogError(string format, object[] args) => Write(LoggingLevel.Error, format, args);

    /// <summary>
    /// Writes messages at the current level and above to the trace listeners.
    /// </summary>
    private void Write(LoggingLevel level, string format, object[] args)
    {
        // The comparison uses the enums' underlying values, so a message is written only if its
        // level's value is not below the current one.
        if (level >= current)
        {
            // Formatting uses the invariant culture, so output does not depend on the machine's
            // locale, and the level name becomes the trace category. A placeholder that points
            // past the end of args throws FormatException.
            System.Diagnostics.Trace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args), level.ToString());
        }
    }
}
