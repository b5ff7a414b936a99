/// <summary>
/// Static class holding one private long counter shared across the process.
/// </summary>
internal static class RetryHelpers
{
    private static long counter;
}
