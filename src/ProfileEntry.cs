/// <summary>
/// Pairs an item ID with a histogram bucket; exposes only the ID.
/// </summary>
internal sealed class ProfileEntry
{
private readonly string itemId;
private readonly HistogramBucket bucket;
public string ItemId { get; init; }
}
