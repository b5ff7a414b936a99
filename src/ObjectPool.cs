internal sealed partial class ObjectPool : IStringDecoder
{
    private static readonly int HashSeed;
    private int count;
    private PoolNode[] entries;
    private int mask;

    private sealed class PoolNode
    {
        internal readonly string Key;
        internal readonly int Hash;
        internal PoolNode Next;
    }
}
