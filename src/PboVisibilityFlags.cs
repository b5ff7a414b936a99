public enum PboVisibilityFlags
{
}
