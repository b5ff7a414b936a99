/*
 * Holds a public static list of stored items, each with a name, index and count.
 */
using System.Collections.Generic;

#nullable disable
internal sealed class ItemStore
{
  public static List<ItemStore.StoredItem> Items;

  public sealed class StoredItem
  {
    private string name;
    private int index;
    private int count;
  }
}
