/*
 * Store listing metadata for one product: release date and its display text, minimum user age,
 * content ratings, related products, usage statistics, bundle configuration and markets. Every
 * member is a plain read-write property whose SerializedName matches its name, and lists stay null
 * until assigned.
 */
using System;
using System.Collections.Generic;

public sealed class MarketProperty
{
    /// <summary>
    /// Holds DateTime.MinValue until set; the friendly-name text is stored separately and is never
    /// derived from this date.
    /// </summary>
    private DateTime originalReleaseDate;
    private string originalReleaseDateFriendlyName;
    private long minimumUserAge;
    private List<ContentRating> contentRatings;
    /// <summary>
    /// RelatedProducts and BundleConfig are typed as object, so a reader must check the runtime
    /// type before using them.
    /// </summary>
    private List<object> relatedProducts;
    private List<RatingStatistics> usageData;
    private object bundleConfig;
    private List<string> markets;

    [SerializedName("OriginalReleaseDate")]
    public DateTime OriginalReleaseDate { get => originalReleaseDate; set => originalReleaseDate = value; }

    [SerializedName("OriginalReleaseDateFriendlyName")]
    public string OriginalReleaseDateFriendlyName { get => originalReleaseDateFriendlyName; set => originalReleaseDateFriendlyName = value; }

    [SerializedName("MinimumUserAge")]
    public long MinimumUserAge { get => minimumUserAge; set => minimumUserAge = value; }

    [SerializedName("ContentRatings")]
    public List<ContentRating> ContentRatings { get => contentRatings; set => contentRatings = value; }

    [SerializedName("RelatedProducts")]
    public List<object> RelatedProducts { get => relatedProducts; set => relatedProducts = value; }

    [SerializedName("UsageData")]
    public List<RatingStatistics> UsageData { get => usageData; set => usageData = value; }

    [SerializedName("BundleConfig")]
    public object BundleConfig { get => bundleConfig; set => bundleConfig = value; }

    [SerializedName("Markets")]
    public List<string> Markets { get => markets; set => markets = value; }
}
