/*
 * Stores a property key, a fingerprint, a read-only OutputWriter-to-ItemRecord map and an optional
 * previous key.
 */
using System.Collections.Generic;

[Flag]
internal sealed class MappingTable
{
    private PropertyKey key;
    private Fingerprint fingerprint;
    private IReadOnlyDictionary<OutputWriter, ItemRecord> items;
    private PropertyKey? previousKey;
}
