/// <summary>
/// Two static integers, a current and a last index, shared by all callers.
/// </summary>
internal static class IndexState
{
    private static int current;

    private static int last;
}
