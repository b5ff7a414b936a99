/*
 * Abstract provider whose subclasses enumerate pairs of ItemKind and NameHolder, marked
 * ItemsNotNull.
 */
using System.Collections.Generic;

[Frozen]
internal abstract class PairProvider
{
    [ItemsNotNull]
    public abstract IEnumerable<EntryPair<ItemKind, NameHolder>> GetItemPairs();
}
