public enum ViewStateKind
{
}
