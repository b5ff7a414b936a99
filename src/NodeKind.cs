public enum NodeKind
{
}
