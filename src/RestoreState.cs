public enum RestoreState
{
    NotNeeded,
}
