public enum StateKind
{
}
