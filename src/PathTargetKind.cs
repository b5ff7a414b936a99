public enum PathTargetKind
{
    None,
    File,
    Url,
}
