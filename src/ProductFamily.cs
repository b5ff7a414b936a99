/*
 * Groups a product family's name with its list of StoreProduct3 entries, under the serialized
 * names "ProductFamilyName" and "Products".
 */
using System.Security.Policy;
using System.Text.Json;

public sealed class ProductFamily
{
    private string productFamilyName;
    private System.Collections.Generic.List<StoreProduct3> products;

    [SerializedName("ProductFamilyName")]
    public string ProductFamilyName
    {
        get;
        set;
    }

    [SerializedName("Products")]
    public System.Collections.Generic.List<StoreProduct3> Products
    {
        get;
        set;
    }
}
