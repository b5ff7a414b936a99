/*
 * Holds one store product record as it is deserialized. Each property takes its value from the
 * serialized field named in its SerializedName attribute. Nested lists carry localized details,
 * market release data, alternate identifiers and SKU availabilities. Scalar members cover schema,
 * type, sandbox, image size and display data. The class only stores data and computes nothing, so
 * callers must expect any member to be null or zero when the source field is absent.
 */
using System;
using System.Collections.Generic;

public sealed class ProductDocument {

    [SerializedName( "LastModifiedDate" )]
    public string LastModifiedDate { get; set; }

    [SerializedName( "LocalizedProperties" )]
    public List<StoreProductDetails> LocalizedProperties { get; set; }

    [SerializedName( "MarketProperties" )]
    public List<ReleaseInfo2> MarketProperties { get; set; }

    [SerializedName( "ProductASchema" )]
    public string ProductASchema { get; set; }

    [SerializedName( "ProductBSchema" )]
    public string ProductBSchema { get; set; }

    /// <summary>
    /// The serialized name "Properties" maps to a member named PropertyBag. Renaming the C# member
    /// is safe, but changing the attribute text breaks the mapping.
    /// </summary>
    [SerializedName( "Properties" )]
    public StoreProduct PropertyBag { get; set; }

    [SerializedName( "AlternateIds" )]
    public List<IdentifierValue> AlternateIds { get; set; }

    /// <summary>
    /// Typed as object, so whatever shape the source gives is kept without conversion, and callers
    /// must inspect its runtime type.
    /// </summary>
    [SerializedName( "DomainDataVersion" )]
    public object DomainDataVersion { get; set; }

    [SerializedName( "IngestionSource" )]
    public string IngestionSource { get; set; }

    [SerializedName( "IsMicrosoftProduct" )]
    public bool IsMicrosoftProduct { get; set; }

    [SerializedName( "PreferredSkuId" )]
    public string PreferredSkuId { get; set; }

    /// <summary>
    /// Reads the field "ProductType" into ProductTypeName. A separate Type member, further down,
    /// reads the field "Type".
    /// </summary>
    [SerializedName( "ProductType" )]
    public string ProductTypeName { get; set; }

    [SerializedName( "ValidationData" )]
    public ValidationRecord3 ValidationData { get; set; }

    [SerializedName( "SandboxId" )]
    public string SandboxId { get; set; }

    [SerializedName( "IsSandboxedProduct" )]
    public bool IsSandboxedProduct { get; set; }

    /// <summary>
    /// Kept as untyped objects, so this class applies no structure to the entries.
    /// </summary>
    [SerializedName( "MerchandizingTags" )]
    public List<object> MerchandizingTags { get; set; }

    [SerializedName( "PartD" )]
    public string PartD { get; set; }

    [SerializedName( "ProductFamily" )]
    public string ProductFamily { get; set; }

    [SerializedName( "SchemaVersion" )]
    public string SchemaVersion { get; set; }

    [SerializedName( "ProductKind" )]
    public string ProductKind { get; set; }

    [SerializedName( "DisplaySkuAvailabilities" )]
    public List<ProductAvailability> DisplaySkuAvailabilities { get; set; }

    /// <summary>
    /// Height and Width are 64-bit integers and stay 0 when the fields are absent.
    /// </summary>
    [SerializedName( "Height" )]
    public long Height { get; set; }

    [SerializedName( "ImageType" )]
    public string ImageType { get; set; }

    [SerializedName( "Width" )]
    public long Width { get; set; }

    [SerializedName( "PlatformProperties" )]
    public List<object> PlatformProperties { get; set; }

    [SerializedName( "Icon" )]
    public string Icon { get; set; }

    [SerializedName( "ProductId" )]
    public string ProductId { get; set; }

    [SerializedName( "Type" )]
    public string Type { get; set; }

    [SerializedName( "Title" )]
    public string Title { get; set; }

    /// <summary>
    /// This attribute also sets Precision to EntrySource.Ignore, which the other members of this
    /// class do not.
    /// </summary>
    [SerializedName( "BackgroundColor" , Precision =EntrySource.Ignore )]
    public string BackgroundColor { get; set; }
}
