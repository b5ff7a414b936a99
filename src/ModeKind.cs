public enum ModeKind
{
}
