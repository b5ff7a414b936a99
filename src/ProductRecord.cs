/*
 * Data record for one SKU, holding its localized listings, per-market availability, nested
 * properties, schema strings, id, type and two policy fields.
 */
using System;
using System.Collections.Generic;

public sealed class ProductRecord
{
    [SerializedName("LastModifiedDate")]
    public DateTime LastModifiedDate { get; set; }

    [SerializedName("LocalizedProperties")]
    public List<StoreListing> LocalizedProperties { get; set; }

    [SerializedName("MarketProperties")]
    public List<StoreAvailability> MarketProperties { get; set; }

    [SerializedName("Properties")]
    public StoreProduct2 Properties { get; set; }

    [SerializedName("SkuASchema")]
    public string SkuASchema { get; set; }

    [SerializedName("SkuBSchema")]
    public string SkuBSchema { get; set; }

    [SerializedName("SkuId")]
    public string SkuId { get; set; }

    [SerializedName("SkuType")]
    public string SkuType { get; set; }

    /// <summary>
    /// Typed as object, so any serialized shape for this value and SubscriptionPolicyId can be
    /// stored without a fixed type.
    /// </summary>
    [SerializedName("RecurrencePolicy")]
    public object RecurrencePolicy { get; set; }

    [SerializedName("SubscriptionPolicyId")]
    public object SubscriptionPolicyId { get; set; }
}
