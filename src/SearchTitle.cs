/// <summary>
/// Pairs a search title string with its type, each under a matching serialized key.
/// </summary>
public sealed class SearchTitle
{
    [SerializedName("SearchTitleString")]
    public string SearchTitleString { get; set; }

    [SerializedName("SearchTitleType")]
    public string SearchTitleType { get; set; }
}
