/*
 * One search response: a single Product, a Products list, BigIds, the total result count and
 * whether more pages follow.
 */
using System.Collections.Generic;

public sealed class ProductSearchResult
{

  [SerializedName("Product")]
  public StoreProduct3 Product { get; set; }

  [SerializedName("BigIds")]
  public List<string> BigIds { get; set; }

  [SerializedName("HasMorePages")]
  public bool HasMorePages { get; set; }

  [SerializedName("Products")]
  public List<StoreProduct3> Products { get; set; }

  [SerializedName("TotalResultCount")]
  public int TotalResultCount { get; set; }
}
