/*
 * Keyed collection of PropertyMetadata looked up by Name, with a stored item type and a separate
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed partial class NamedItemCollection : KeyedCollection<string, PropertyMetadata>
{
    private readonly Type _itemType;
    private readonly List<PropertyMetadata> _items;

    /// <summary>
    /// Name is the key, so adding a second item with the same name throws ArgumentException.
    /// </summary>
    protected override string GetKeyForItem(PropertyMetadata item) => item.Name;
}
