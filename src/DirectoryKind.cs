public enum DirectoryKind
{
}
