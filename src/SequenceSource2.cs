/*
 * Transform step that replaces each input item with its children at the positions in Indices, in
 * that order, dropping any null results.
 */
using System.Collections.Generic;
using System.Linq;

internal sealed class SequenceSource2 : TransformStepBase
{
    internal List<int> Indices;

    public override IEnumerable<CollectionItem> Transform(CollectionItem item, IEnumerable<CollectionItem> items, ItemSource source) =>
        items.SelectMany(current => Indices.Select(current.ElementAtOrDefault).Where(child => child != null));
}
