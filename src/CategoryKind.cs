public enum CategoryKind
{
}
