/*
 * Shares one static name set across instances and nests a pair of optional byte arrays.
 */
using System.Collections.Generic;

public sealed class PackageStore
{
    static readonly HashSet<string> knownNames = [];

    sealed class ChunkPair
    {
        readonly byte[]? first;

        readonly byte[]? second;
    }
}
