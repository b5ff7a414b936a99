public enum ProcessActionKind
{
}
