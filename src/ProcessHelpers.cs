/*
 * Nests a static lazy cache: a nullable cached value and state, a factory delegate for each, and
 * an initialized flag.
 */
#nullable enable
internal static class ProcessHelpers
{
  internal static class LazyCache
  {
    private static object? cachedValue;
    private static object? cachedState;
    private static ConverterDelegate<object?, object?>? valueFactory;
    private static ConverterDelegate<object?, object?>? stateFactory;
    private static bool isInitialized;
  }
}
