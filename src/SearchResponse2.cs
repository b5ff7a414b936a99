/// <summary>
/// A list of search hits with a separate 64-bit total result count, serialized under PascalCase
/// keys.
/// </summary>
public sealed class SearchResponse2
{
    private System.Collections.Generic.List<SearchHit> results;
    private long totalResultCount;
    [SerializedName("Results")]
    public System.Collections.Generic.List<SearchHit> Results { get; set; }
    [SerializedName("TotalResultCount")]
    public long TotalResultCount { get; set; }
}
