public enum ActivityType
{
}
