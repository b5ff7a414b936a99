public enum DatabaseState
{
}
