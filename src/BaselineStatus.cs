public enum BaselineStatus
{
}
