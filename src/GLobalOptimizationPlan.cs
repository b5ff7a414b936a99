/*
 * Shapes for store product JSON: order and price information, product groups, store identifiers
 * and content, age ratings, and release-date properties. Each property is bound to a JSON key by
 * its SerializedName attribute.
 */
using System;
using System.Collections.Generic;

public sealed class OrderManagementInfo
{
    /// <summary>
    /// Typed as a list of object, so entries take whatever shape the data holds.
    /// </summary>
    [SerializedName("GrantedEntitlementKeys")]
    public List<object> GrantedEntitlementKeys { get; set; }

    [SerializedName("PIFilter")]
    public PropertyFilter PIFilter { get; set; }

    [SerializedName("Price")]
    public PriceInfo2 Price { get; set; }
}

/// <summary>
/// A titled group of products; its keys are lowercase, unlike the other classes here.
/// </summary>
public sealed class ProductGroup
{
    [SerializedName("title")]
    public string Title { get; set; }

    [SerializedName("description")]
    public string Description { get; set; }

    [SerializedName("productsList")]
    public List<ProductDetails> ProductsList { get; set; }
}

/// <summary>
/// The identifiers a package needs to be found in the store; Content has no fixed shape.
/// </summary>
public sealed class StoreProductDetail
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

public sealed class PropertySet
{
    /// <summary>
    /// Nullable, so a record with no release date can still be represented.
    /// </summary>
    [SerializedName("OriginalReleaseDate")]
    public DateTime? OriginalReleaseDate { get; set; }
}
