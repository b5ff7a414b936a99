/*
 * Serialized product record in which each property is bound to the key of its own name: localized
 * and market details, alternate ids, SKU availabilities, schema, type and family strings, sandbox
 * flags, image size and icon, and title. It serves both as the single Product and as the items of
 * the Products list in a search result.
 */
using System;
using System.Collections.Generic;

public sealed class StoreProduct3
{
  /// <summary>
  /// Kept as raw text; nothing here parses it into a date.
  /// </summary>
  [SerializedName("LastModifiedDate")]
  public string LastModifiedDate { get; set; }

  [SerializedName("LocalizedProperties")]
  public List<StoreProductDetails> LocalizedProperties { get; set; }

  [SerializedName("MarketProperties")]
  public List<MarketProperty> MarketProperties { get; set; }

  [SerializedName("ProductASchema")]
  public string ProductASchema { get; set; }

  [SerializedName("ProductBSchema")]
  public string ProductBSchema { get; set; }

  [SerializedName("Properties")]
  public StoreAppDetails Properties { get; set; }

  [SerializedName("AlternateIds")]
  public List<AlternateIdEntry> AlternateIds { get; set; }

  /// <summary>
  /// Typed as object, so any serialized shape is accepted without a dedicated type;
  /// MerchandizingTags and PlatformProperties do the same for their items.
  /// </summary>
  [SerializedName("DomainDataVersion")]
  public object DomainDataVersion { get; set; }

  [SerializedName("IngestionSource")]
  public string IngestionSource { get; set; }

  [SerializedName("IsMicrosoftProduct")]
  public bool IsMicrosoftProduct { get; set; }

  [SerializedName("PreferredSkuId")]
  public string PreferredSkuId { get; set; }

  [SerializedName("ProductType")]
  public string ProductType { get; set; }

  [SerializedName("ValidationData")]
  public ValidationResult ValidationData { get; set; }

  [SerializedName("SandboxId")]
  public string SandboxId { get; set; }

  [SerializedName("IsSandboxedProduct")]
  public bool IsSandboxedProduct { get; set; }

  [SerializedName("MerchandizingTags")]
  public List<object> MerchandizingTags { get; set; }

  [SerializedName("PartD")]
  public string PartD { get; set; }

  [SerializedName("ProductFamily")]
  public string ProductFamily { get; set; }

  [SerializedName("SchemaVersion")]
  public string SchemaVersion { get; set; }

  [SerializedName("ProductKind")]
  public string ProductKind { get; set; }

  [SerializedName("DisplaySkuAvailabilities")]
  public List<DisplaySkuAvailability> DisplaySkuAvailabilities { get; set; }

  [SerializedName("Height")]
  public long Height { get; set; }

  [SerializedName("ImageType")]
  public string ImageType { get; set; }

  [SerializedName("Width")]
  public long Width { get; set; }

  [SerializedName("PlatformProperties")]
  public List<object> PlatformProperties { get; set; }

  [SerializedName("Icon")]
  public string Icon { get; set; }

  [SerializedName("ProductId")]
  public string ProductId { get; set; }

  [SerializedName("Type")]
  public string Type { get; set; }

  [SerializedName("Title")]
  public string Title { get; set; }

  /// <summary>
  /// The only member here whose attribute allows null, so null is accepted for it.
  /// </summary>
  [SerializedName("BackgroundColor", MemberSerialization = AccessLevel.AllowNull)]
  public string BackgroundColor { get; set; }
}
