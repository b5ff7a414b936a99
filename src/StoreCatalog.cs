/*
 * Shapes for store catalog data: product identifiers, price details, search titles and hardware
 * requirements. Each property carries an attribute naming the serialized key it pairs with, and
 * those keys differ in casing between classes.
 */
using System.Collections.Generic;

public sealed class ProductIdentifier
{
    [SerializedName("type")]
    public string Type { get; set; }

    [SerializedName("alternateIdType")]
    public string AlternateIdType { get; set; }

    [SerializedName("alternateIdValue")]
    public string AlternateIdValue { get; set; }

    /// <summary>
    /// The key text differs in spelling from the property name, so the attribute string, not the
    /// property name, is the key to keep in step with the data.
    /// </summary>
    [SerializedName("alternatedIdTypeString")]
    public string AlternateIdTypeString { get; set; }
}

public sealed class PriceInfo2
{
    [SerializedName("CurrencyCode")]
    public string CurrencyCode { get; set; }

    [SerializedName("IsPIRequired")]
    public bool IsPIRequired { get; set; }

    /// <summary>
    /// ListPrice and MSRP are long, so they can only hold whole numbers.
    /// </summary>
    [SerializedName("ListPrice")]
    public long ListPrice { get; set; }

    [SerializedName("MSRP")]
    public long MSRP { get; set; }

    [SerializedName("TaxType")]
    public string TaxType { get; set; }

    [SerializedName("WholesaleCurrencyCode")]
    public string WholesaleCurrencyCode { get; set; }
}
