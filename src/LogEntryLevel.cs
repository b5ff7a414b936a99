public enum LogEntryLevel
{
}
