/*
 * Generic and non-generic list and collection interfaces, all implemented over one readonly array.
 */
using System.Collections;
using System.Collections.Generic;

internal sealed class ArrayCollection<T> : IEnumerable, ICollection, IList, IEnumerable<T>, IReadOnlyCollection<T>, IReadOnlyList<T>, ICollection<T>, IList<T>
{
    private readonly T[] items;
}
