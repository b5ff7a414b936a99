/// <summary>
/// Holds store fulfillment identifiers (bundle, category, package family and SKU) plus untyped
/// Content, each tagged with a key identical to its property name.
/// </summary>
public sealed class FulfillmentInfo
{
    [SerializedName("WuBundleId")]
    public string WuBundleId { get; set; }

    [SerializedName("WuCategoryId")]
    public string WuCategoryId { get; set; }

    [SerializedName("PackageFamilyName")]
    public string PackageFamilyName { get; set; }

    [SerializedName("SkuId")]
    public string SkuId { get; set; }

    [SerializedName("Content")]
    public object Content { get; set; }
}
