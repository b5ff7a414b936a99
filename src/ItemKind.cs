public enum ItemKind
{
}
