public enum LoggingLevel
{
}
