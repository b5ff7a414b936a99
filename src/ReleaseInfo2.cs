/*
 * Store release metadata: the release date and its display text, minimum age, ratings, related
 * products, usage data, bundle config and markets. Every list starts as an empty collection, so a
 * fresh instance never has a null list.
 */
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;
using WmiConnectionOptions = global::System.Management.ConnectionOptions;
using RegistryHive = global::Microsoft.Win32.RegistryHive;
using RegistryView = global::Microsoft.Win32.RegistryView;
using WmiScope = global::System.Management.ManagementScope;
using WmiSelectQuery = global::System.Management.SelectQuery;
using WmiRecoveryOptions = global::System.Management.PutOptions;

public sealed class ReleaseInfo2
{
    /// <summary>
    /// Defaults to the Unix epoch in UTC rather than DateTime.MinValue, so an unset date still has
    /// Kind Utc.
    /// </summary>
    [SerializedName("OriginalReleaseDate")]
    public DateTime OriginalReleaseDate { get; set; } = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    [SerializedName("OriginalReleaseDateFriendlyName")]
    public string OriginalReleaseDateFriendlyName { get; set; } = "";
    [SerializedName("MinimumUserAge")]
    public long MinimumUserAge { get; set; }
    [SerializedName("ContentRatings")]
    public List<ContentRating> ContentRatings { get; set; } = [];
    /// <summary>
    /// Elements are typed as object, so entries keep whatever shape they are given; BundleConfig is
    /// likewise untyped and nullable.
    /// </summary>
    [SerializedName("RelatedProducts")]
    public List<object> RelatedProducts { get; set; } = [];
    [SerializedName("UsageData")]
    public List<StoreRatingInfo> UsageData { get; set; } = [];
    [SerializedName("BundleConfig")]
    public object? BundleConfig { get; set; }
    [SerializedName("Markets")]
    public List<string> Markets { get; set; } = [];
}
