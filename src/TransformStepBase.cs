using System.Collections.Generic;

internal abstract class TransformStepBase
{
    public abstract IEnumerable<CollectionItem> Transform(CollectionItem item, IEnumerable<CollectionItem> items, ItemSource source);
}
