public enum PlatformKind
{
}
