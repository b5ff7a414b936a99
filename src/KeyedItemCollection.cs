/*
 * A Collection of CollectionItem that adds no members and inherits all of its list behavior.
 */
using System.Collections.ObjectModel;

internal sealed class KeyedItemCollection : Collection<CollectionItem>
{
}
