/// <summary>
/// Process-wide integer counter and offset kept as static state.
/// </summary>
internal static class IdSequence
{
    private static int counter;

    private static int offset;
}
