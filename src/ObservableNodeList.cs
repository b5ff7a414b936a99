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

    public event ListChangedEventHandler ListChanged
    {
        add => listChanged += value;
        remove => listChanged -= value;
    }

    public event NotifyCollectionChangedEventHandler CollectionChanged
    {
        add => collectionChanged += value;
        remove => collectionChanged -= value;
    }

    public override IEnumerator<CollectionItem> GetEnumerator() => GetChildNodes().GetEnumerator();

    public int Count => GetChildNodes().Count;

    public CollectionItem this[int index]
    {
        get => GetChildNodes()[index];
        set
        {
            CollectionItem old = GetChildNodes()[index];
            if (ReferenceEquals(old, value))
            {
                return;
            }
            Link(value, index);
            GetChildNodes()[index] = value;
            old.Parent = null;
            Changed(ListChangedType.ItemChanged, index, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
        }
    }

    public int IndexOf(CollectionItem item) => IndexOfNode(item);

    public void Insert(int index, CollectionItem item)
    {
        if (busy)
        {
            throw new System.InvalidOperationException("Cannot change the list while its change handlers run.");
        }
        Link(item, index);
        GetChildNodes().Insert(index, item);
        Changed(ListChangedType.ItemAdded, index, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
    }

    public void RemoveAt(int index)
    {
        IList<CollectionItem> children = GetChildNodes();
        CollectionItem item = children[index];
        if (item.Previous != null)
        {
            item.Previous.Next = item.Next;
        }
        if (item.Next != null)
        {
            item.Next.Previous = item.Previous;
        }
        children.RemoveAt(index);
        item.Parent = null;
        item.Previous = null;
        item.Next = null;
        Changed(ListChangedType.ItemDeleted, index, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
    }

    public void Add(CollectionItem item) => Insert(Count, item);

    public void Clear()
    {
        IList<CollectionItem> children = GetChildNodes();
        foreach (CollectionItem item in children)
        {
            item.Parent = null;
            item.Previous = null;
            item.Next = null;
        }
        children.Clear();
        Changed(ListChangedType.Reset, -1, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    public bool Contains(CollectionItem item) => IndexOfNode(item) >= 0;

    public void CopyTo(CollectionItem[] array, int arrayIndex) => GetChildNodes().CopyTo(array, arrayIndex);

    public bool Remove(CollectionItem item)
    {
        int index = IndexOfNode(item);
        if (index < 0)
        {
            return false;
        }
        RemoveAt(index);
        return true;
    }

    bool ICollection<CollectionItem>.IsReadOnly => false;

    private void Link(CollectionItem item, int index)
    {
        IList<CollectionItem> children = GetChildNodes();
        item.Parent = this;
        item.Previous = index > 0 ? children[index - 1] : null;
        item.Next = index < children.Count ? children[index] : null;
        if (item.Previous != null)
        {
            item.Previous.Next = item;
        }
        if (item.Next != null)
        {
            item.Next.Previous = item;
        }
    }

    private void Changed(ListChangedType type, int index, NotifyCollectionChangedEventArgs args)
    {
        busy = true;
        try
        {
            listChanged?.Invoke(this, new ListChangedEventArgs(type, index));
            collectionChanged?.Invoke(this, args);
        }
        finally
        {
            busy = false;
        }
    }

    private static CollectionItem AsItem(object value) => value as CollectionItem ?? throw new System.ArgumentException("The value is not a node of this tree.", nameof(value));

    object IList.this[int index]
    {
        get => this[index];
        set => this[index] = AsItem(value);
    }

    int IList.Add(object value)
    {
        Add(AsItem(value));
        return Count - 1;
    }

    bool IList.Contains(object value) => value is CollectionItem item && Contains(item);

    int IList.IndexOf(object value) => value is CollectionItem item ? IndexOf(item) : -1;

    void IList.Insert(int index, object value) => Insert(index, AsItem(value));

    void IList.Remove(object value)
    {
        if (value is CollectionItem item)
        {
            Remove(item);
        }
    }

    bool IList.IsFixedSize => false;

    bool IList.IsReadOnly => false;

    void ICollection.CopyTo(System.Array array, int index)
    {
        foreach (CollectionItem item in GetChildNodes())
        {
            array.SetValue(item, index++);
        }
    }

    bool ICollection.IsSynchronized => false;

    object ICollection.SyncRoot => syncRoot ??= new object();

    string ITypedList.GetListName(PropertyDescriptor[] listAccessors) => string.Empty;

    PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) => TypeDescriptor.GetProperties(typeof(CollectionItem));

    object IBindingList.AddNew()
    {
        AddingNewEventArgs args = new AddingNewEventArgs();
        addingNew?.Invoke(this, args);
        CollectionItem item = args.NewObject as CollectionItem ?? throw new System.InvalidOperationException("No handler supplied a new node.");
        Add(item);
        return item;
    }

    bool IBindingList.AllowNew => addingNew != null;

    bool IBindingList.AllowEdit => true;

    bool IBindingList.AllowRemove => true;

    bool IBindingList.SupportsChangeNotification => true;

    bool IBindingList.SupportsSearching => false;

    bool IBindingList.SupportsSorting => false;

    bool IBindingList.IsSorted => false;

    ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;

    PropertyDescriptor IBindingList.SortProperty => null;

    void IBindingList.AddIndex(PropertyDescriptor property)
    {
    }

    void IBindingList.RemoveIndex(PropertyDescriptor property)
    {
    }

    void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new System.NotSupportedException();

    void IBindingList.RemoveSort() => throw new System.NotSupportedException();

    int IBindingList.Find(PropertyDescriptor property, object key) => throw new System.NotSupportedException();
}
