/*
 * Collection of ParserOptions that also offers lookup by string key through a private dictionary;
 * the indexer returns the default value for a null key, a missing dictionary or an unknown key
 * instead of throwing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

[Scope(1)]
[Level(new byte[] { 0, 1 })]
internal sealed class ProductKeyedCollection : Collection<ParserOptions>
{
  private static readonly IEqualityComparer<string> keyComparer;
  [Level(new byte[] { 2, 1, 1 })]
  private Dictionary<string, ParserOptions> lookup;

  public ParserOptions this[string key]
  {
    get
    {
      ParserOptions value = default(ParserOptions);
      if (key != null && this.lookup != null)
      {
        this.lookup.TryGetValue(key, out value);
      }

      return value;
    }
  }

  public ICollection<string> Keys { get; }

  public ICollection<ParserOptions> Values { get; }
}
