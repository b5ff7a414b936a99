public enum SeverityLevel
{
}
