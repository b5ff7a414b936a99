/*
 * Publicly writable static list of entries, each holding a name, an id and an order value.
 */
using System.Collections.Generic;

internal sealed class ItemRegistry2
{
    public static List<ItemRegistry2.ItemEntry> Entries;

    public sealed class ItemEntry
    {
        private string name;
        private int id;
        private int order;
    }
}
