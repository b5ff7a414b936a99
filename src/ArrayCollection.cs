/*
 * Generic and non-generic list and collection interfaces, all implemented over one readonly array.
 */
using System.Collections;
using System.Collections.Generic;

internal sealed class ArrayCollection<T> : IEnumerable, ICollection, IList, IEnumerable<T>, IReadOnlyCollection<T>, IReadOnlyList<T>, ICollection<T>, IList<T>
{
    private readonly T[] items;

    public int Count => items.Length;

    public T this[int index] => items[index];

    T IList<T>.this[int index]
    {
        get => items[index];
        set => throw ReadOnly();
    }

    object IList.this[int index]
    {
        get => items[index];
        set => throw ReadOnly();
    }

    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

    public bool Contains(T item) => System.Array.IndexOf(items, item) >= 0;

    public int IndexOf(T item) => System.Array.IndexOf(items, item);

    public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);

    void ICollection.CopyTo(System.Array array, int index) => items.CopyTo(array, index);

    bool IList.Contains(object value) => value is T item && Contains(item);

    int IList.IndexOf(object value) => value is T item ? IndexOf(item) : -1;

    bool ICollection<T>.IsReadOnly => true;

    bool IList.IsReadOnly => true;

    bool IList.IsFixedSize => true;

    bool ICollection.IsSynchronized => false;

    object ICollection.SyncRoot => items;

    void ICollection<T>.Add(T item) => throw ReadOnly();

    void ICollection<T>.Clear() => throw ReadOnly();

    bool ICollection<T>.Remove(T item) => throw ReadOnly();

    void IList<T>.Insert(int index, T item) => throw ReadOnly();

    void IList<T>.RemoveAt(int index) => throw ReadOnly();

    int IList.Add(object value) => throw ReadOnly();

    void IList.Clear() => throw ReadOnly();

    void IList.Insert(int index, object value) => throw ReadOnly();

    void IList.Remove(object value) => throw ReadOnly();

    void IList.RemoveAt(int index) => throw ReadOnly();

    private static System.NotSupportedException ReadOnly() => new System.NotSupportedException("The collection is read-only.");
}
