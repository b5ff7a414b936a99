/// <summary>
/// A titled, described group of ProductModel entries, serialized under the keys title, description
/// and productsList.
/// </summary>
public sealed class ProductGroup {
    [SerializedName("title")]
    public string Title { get; set; }

    [SerializedName("description")]
    public string Description { get; set; }

    [SerializedName("productsList")]
    public System.Collections.Generic.List<ProductModel> ProductsList { get; set; }
}
