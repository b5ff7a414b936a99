public enum ThrottleLevel
{
}
