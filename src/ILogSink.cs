public partial interface ILogSink
{
    SessionContext GetContext();

    void SetContext(SessionContext context);

    void LogInfo(string message, object[] args);

    void LogWarning(string message, object[] args);

    void LogError(string message, object[] args);

    void LogDebug(string message, object[] args);
}
