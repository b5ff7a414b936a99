/*
 * Holds the SKU part of a store product catalog entry as settable properties, each tied by a
 * SerializedName attribute to a key spelled the same as the property.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;

// Product catalog entry
public sealed partial class StoreProduct
{
    [SerializedName("LastModifiedDate")]
    public DateTime LastModifiedDate { get; set; }

    [SerializedName("LocalizedProperties")]
    public List<StorePackageDetails> LocalizedProperties { get; set; }

    [SerializedName("MarketProperties")]
    public List<MarketProperty> MarketProperties { get; set; }

    [SerializedName("Properties")]
    public PropertiesClass Properties { get; set; }

    [SerializedName("SkuASchema")]
    public string SkuASchema { get; set; }

    [SerializedName("SkuBSchema")]
    public string SkuBSchema { get; set; }

    [SerializedName("SkuId")]
    public string SkuId { get; set; }

    [SerializedName("SkuType")]
    public string SkuType { get; set; }

    /// <summary>
    /// Typed as object, like SubscriptionPolicyId below, so whatever value is read for this key is
    /// kept without a fixed shape.
    /// </summary>
    [SerializedName("RecurrencePolicy")]
    public object RecurrencePolicy { get; set; }

    [SerializedName("SubscriptionPolicyId")]
    public object SubscriptionPolicyId { get; set; }
}
