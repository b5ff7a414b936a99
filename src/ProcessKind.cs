public enum ProcessKind
{
}
