/*
 * Holds a non-generic list and a generic collection, both nullable, behind both generic and
 * non-generic collection interfaces.
 */
#nullable enable
using System.Collections;
using System.Collections.Generic;

internal sealed partial class ReadOnlyCollectionWrapper<T> : ICollection<T>, IEnumerable<T>, IEnumerable, IWrappedCollection, IList, ICollection
{
    private readonly IList? list;
    private readonly ICollection<T>? genericCollection;
    private object? syncRoot;
}
