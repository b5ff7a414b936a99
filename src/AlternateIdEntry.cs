/// <summary>
/// One alternate id of a product: an id type and its value.
/// </summary>
public sealed class AlternateIdEntry
{
  [SerializedName("IdType")]
  public string IdType { get; set; }

  [SerializedName("Value")]
  public string Value { get; set; }
}
