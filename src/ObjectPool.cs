using System;

internal sealed partial class ObjectPool : IStringDecoder
{
    private static readonly int HashSeed;
    private int count;
    private PoolNode[] entries;
    private int mask;

    /// <summary>
    /// The pooled string equal to count characters of buffer from offset, or null when the pool
    /// holds none.
    /// </summary>
    public override string Decode(char[] buffer, int offset, int count)
    {
        if (this.count == 0 || entries == null)
        {
            return null;
        }
        int hash = string.GetHashCode(new System.ReadOnlySpan<char>(buffer, offset, count)) ^ HashSeed;
        for (PoolNode node = entries[hash & mask]; node != null; node = node.Next)
        {
            if (node.Hash == hash && node.Key.AsSpan().SequenceEqual(new System.ReadOnlySpan<char>(buffer, offset, count)))
            {
                return node.Key;
            }
        }
        return null;
    }

    private sealed class PoolNode
    {
        internal readonly string Key;
        internal readonly int Hash;
        internal PoolNode Next;
    }
}
