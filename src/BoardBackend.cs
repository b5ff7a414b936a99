public enum BoardBackend
{
    None,
}
