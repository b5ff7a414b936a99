/*
 * Holds a list of product families and a total count; SerializedName maps TotalCount to the
 * serialized name TotalResultCount.
 */
using System.Collections.Generic;

internal sealed partial class SearchResponse
{
    private List<ProductFamily> results;
    private long totalCount;

    [SerializedName("Results")]
    public List<ProductFamily> Results { get => results; set => results = value; }
    [SerializedName("TotalResultCount")]
    public long TotalCount { get => totalCount; set => totalCount = value; }
}
