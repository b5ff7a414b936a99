public enum ThemeKind
{
}
