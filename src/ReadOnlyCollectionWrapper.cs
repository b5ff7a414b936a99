/*
 * Holds a non-generic list and a generic collection, both nullable, behind both generic and
 * non-generic collection interfaces.
 */
#nullable enable
using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class ReadOnlyCollectionWrapper<T> : ICollection<T>, IEnumerable<T>, IEnumerable, IWrappedCollection, IList, ICollection
{
    private readonly IList? list;
    private readonly ICollection<T>? genericCollection;
    private object? syncRoot;

    public int Count => genericCollection != null ? genericCollection.Count : list!.Count;

    public bool IsReadOnly => genericCollection != null ? genericCollection.IsReadOnly : list!.IsReadOnly;

    public void Add(T item)
    {
        if (genericCollection != null)
        {
            genericCollection.Add(item);
        }
        else
        {
            list!.Add(item);
        }
    }

    public void Clear()
    {
        if (genericCollection != null)
        {
            genericCollection.Clear();
        }
        else
        {
            list!.Clear();
        }
    }

    public bool Contains(T item) => genericCollection != null ? genericCollection.Contains(item) : list!.Contains(item);

    public void CopyTo(T[] array, int arrayIndex)
    {
        if (genericCollection != null)
        {
            genericCollection.CopyTo(array, arrayIndex);
        }
        else
        {
            list!.CopyTo(array, arrayIndex);
        }
    }

    public bool Remove(T item)
    {
        if (genericCollection != null)
        {
            return genericCollection.Remove(item);
        }
        bool found = list!.Contains(item);
        if (found)
        {
            list.Remove(item);
        }
        return found;
    }

    public IEnumerator<T> GetEnumerator()
    {
        if (genericCollection != null)
        {
            return genericCollection.GetEnumerator();
        }
        return list!.Cast<T>().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() => genericCollection != null ? ((IEnumerable)genericCollection).GetEnumerator() : list!.GetEnumerator();

    int IList.Add(object? value)
    {
        Add((T)value!);
        return Count - 1;
    }

    bool IList.Contains(object? value) => value is T item && Contains(item);

    int IList.IndexOf(object? value)
    {
        if (genericCollection != null)
        {
            return genericCollection is IList<T> typed && value is T item ? typed.IndexOf(item) : -1;
        }
        return list!.IndexOf(value);
    }

    void IList.Insert(int index, object? value)
    {
        if (genericCollection is IList<T> typed)
        {
            typed.Insert(index, (T)value!);
        }
        else if (genericCollection == null)
        {
            list!.Insert(index, value);
        }
        else
        {
            throw new System.NotSupportedException("The wrapped collection has no order.");
        }
    }

    void IList.Remove(object? value)
    {
        if (value is T item)
        {
            Remove(item);
        }
    }

    void IList.RemoveAt(int index)
    {
        if (genericCollection is IList<T> typed)
        {
            typed.RemoveAt(index);
        }
        else if (genericCollection == null)
        {
            list!.RemoveAt(index);
        }
        else
        {
            throw new System.NotSupportedException("The wrapped collection has no order.");
        }
    }

    object? IList.this[int index]
    {
        get => genericCollection is IList<T> typed ? typed[index] : genericCollection == null ? list![index] : throw new System.NotSupportedException("The wrapped collection has no order.");
        set
        {
            if (genericCollection is IList<T> typed)
            {
                typed[index] = (T)value!;
            }
            else if (genericCollection == null)
            {
                list![index] = value;
            }
            else
            {
                throw new System.NotSupportedException("The wrapped collection has no order.");
            }
        }
    }

    bool IList.IsFixedSize => genericCollection == null ? list!.IsFixedSize : genericCollection.IsReadOnly;

    bool IList.IsReadOnly => IsReadOnly;

    void ICollection.CopyTo(System.Array array, int index)
    {
        foreach (T item in this)
        {
            array.SetValue(item, index++);
        }
    }

    bool ICollection.IsSynchronized => false;

    object ICollection.SyncRoot => syncRoot ??= new object();
}
