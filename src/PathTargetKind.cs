public enum PathTargetKind
{
    File,
    Url,
}
