public enum ReferenceLoopKind
{
}
