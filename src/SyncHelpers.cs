/// <summary>
/// Static holder of one shared state object with count and version integers.
/// </summary>
internal static class SyncHelpers
{
    private static SyncState _state;

    private sealed class SyncState
    {
        private int _count;
        private int _version;
    }
}
