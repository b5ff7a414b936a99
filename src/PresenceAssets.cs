/*
 * Holds the image, text and URL for a large and a small presence asset. The serialized members map
 * to snake_case names. The cache key and cached flag for each asset are marked Computed and have
 * private setters.
 */
using System;

[Serializable]
public sealed class PresenceAssets
{
    [SerializedName("large_image", Precision = EntrySource.Ignore)]
    public string? LargeImage { get; set; }

    [SerializedName("large_text", Precision = EntrySource.Ignore)]
    public string? LargeText { get; set; }

    [SerializedName("large_url", Precision = EntrySource.Ignore)]
    public string? LargeUrl { get; set; }

    /// <summary>
    /// These can only be assigned from inside the class.
    /// </summary>
    [Computed]
    public string? LargeCacheKey { get; private set; }

    [Computed]
    public bool LargeIsCached { get; private set; }

    [SerializedName("small_image", Precision = EntrySource.Ignore)]
    public string? SmallImage { get; set; }

    [SerializedName("small_text", Precision = EntrySource.Ignore)]
    public string? SmallText { get; set; }

    [SerializedName("small_url", Precision = EntrySource.Ignore)]
    public string? SmallUrl { get; set; }

    [Computed]
    public string? SmallCacheKey { get; private set; }

    [Computed]
    public bool SmallIsCached { get; private set; }
}
