using System;
using System.Collections.Generic;

#nullable disable
[Flag]
internal abstract class PolicyBase<TEntity, TKey> : BaseProvider where TEntity : class, IEntity
{
  public abstract Func<TEntity, TKey> GetKeySelector();

  public abstract IEqualityComparer<TKey> Comparer {
    get;
  }

  [DynamicUse]
  public abstract IEnumerable<Pair<TEntity, ClassifiedText>> EnumerateEntries();
}
