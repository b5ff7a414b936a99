/*
 * An abstract node that is also a bindable, observable list of child nodes. It keeps handlers for
 * list-change, adding-new and collection-change events, plus a sync root and a busy flag.
 * Subclasses supply child lookup, index search and content merging.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

internal abstract partial class ObservableNodeList : CollectionItem, IList<CollectionItem>, ICollection<CollectionItem>, IEnumerable<CollectionItem>, IEnumerable, ITypedList, IBindingList, IList, ICollection, INotifyCollectionChanged
{
    internal ListChangedEventHandler listChanged;
    internal AddingNewEventHandler addingNew;
    internal NotifyCollectionChangedEventHandler collectionChanged;
    private object syncRoot;
    private bool busy;

    protected abstract IList<CollectionItem> GetChildNodes();

    internal abstract int IndexOfNode(CollectionItem item);

    internal abstract void MergeContent(object content, TimedValue settings);
}
