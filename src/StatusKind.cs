public enum StatusKind
{
}
