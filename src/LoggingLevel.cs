public enum LoggingLevel
{
    Debug,
    Information,
    Warning,
    Error
}
