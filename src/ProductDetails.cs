/*
 * Describes one store product as a flat record whose properties carry their serialized names. It
 * groups title and description text, publisher and developer, pricing, ratings, media and package
 * identifiers, and display flags. Nested lists hold TileImage entries for artwork and
 * IdentifierRecord entries for other IDs. No property has an initializer, so every list stays null
 * until something assigns it.
 */
using System.Collections.Generic;

public sealed class ProductDetails
{
    /// <summary>
    /// A null Categories list and an empty one are different states, as with every list in this
    /// class.
    /// </summary>
    [SerializedName("categories")]
    public List<string> Categories { get; set; }

    /// <summary>
    /// Artwork entries, each carrying its own type, size, colors and caption.
    /// </summary>
    [SerializedName("images")]
    public List<TileImage> Images { get; set; }

    [SerializedName("productId")]
    public string ProductId { get; set; }

    [SerializedName("title")]
    public string Title { get; set; }

    [SerializedName("shortTitle")]
    public string ShortTitle { get; set; }

    [SerializedName("titleLayout")]
    public string TitleLayout { get; set; }

    [SerializedName("description")]
    public string Description { get; set; }

    [SerializedName("publisherName")]
    public string PublisherName { get; set; }

    [SerializedName("publisherId")]
    public string PublisherId { get; set; }

    /// <summary>
    /// Yes/no flags like this one are strings, so callers compare text instead of testing a bool.
    /// Only GamingOptionsXboxLive and IsGamingAppOnly are typed bool.
    /// </summary>
    [SerializedName("isUniversal")]
    public string IsUniversal { get; set; }

    [SerializedName("language")]
    public string Language { get; set; }

    [SerializedName("bgColor")]
    public string BgColor { get; set; }

    [SerializedName("fgColor")]
    public string FgColor { get; set; }

    /// <summary>
    /// Rating values are strings, so any arithmetic or sorting by rating needs parsing first.
    /// </summary>
    [SerializedName("averageRating")]
    public string AverageRating { get; set; }

    [SerializedName("ratingCount")]
    public string RatingCount { get; set; }

    [SerializedName("hasFreeTrial")]
    public string HasFreeTrial { get; set; }

    [SerializedName("productType")]
    public string ProductType { get; set; }

    /// <summary>
    /// The numeric price is a long and stands apart from DisplayPrice and StrikethroughPrice, which
    /// are already formatted text. CurrencySymbol and CurrencyCode qualify both.
    /// </summary>
    [SerializedName("price")]
    public long Price { get; set; }

    [SerializedName("currencySymbol")]
    public string CurrencySymbol { get; set; }

    [SerializedName("currencyCode")]
    public string CurrencyCode { get; set; }

    [SerializedName("displayPrice")]
    public string DisplayPrice { get; set; }

    [SerializedName("strikethroughPrice")]
    public string StrikethroughPrice { get; set; }

    [SerializedName("developerName")]
    public string DeveloperName { get; set; }

    [SerializedName("productFamilyName")]
    public string ProductFamilyName { get; set; }

    [SerializedName("mediaType")]
    public string MediaType { get; set; }

    /// <summary>
    /// ContentIds and PackageFamilyNames are parallel kinds of identifier for the same product, and
    /// either may be absent, which shows as null.
    /// </summary>
    [SerializedName("contentIds")]
    public List<string> ContentIds { get; set; }

    [SerializedName("packageFamilyNames")]
    public List<string> PackageFamilyNames { get; set; }

    [SerializedName("subcategoryName")]
    public string SubcategoryName { get; set; }

    /// <summary>
    /// Other identifiers for this product, held as IdentifierRecord entries.
    /// </summary>
    [SerializedName("alternateIds")]
    public List<IdentifierRecord> AlternateIds { get; set; }

    [SerializedName("collectionItemType")]
    public string CollectionItemType { get; set; }

    [SerializedName("numberOfSeasons")]
    public string NumberOfSeasons { get; set; }

    /// <summary>
    /// Release date and duration stay strings, so no date or number conversion is applied to them
    /// when this type is filled.
    /// </summary>
    [SerializedName("releaseDateUtc")]
    public string ReleaseDateUtc { get; set; }

    [SerializedName("durationInSeconds")]
    public string DurationInSeconds { get; set; }

    [SerializedName("isCompatible")]
    public string IsCompatible { get; set; }

    [SerializedName("isPurchaseEnabled")]
    public string IsPurchaseEnabled { get; set; }

    /// <summary>
    /// The C# name changes the casing of the serialized name. The attribute, not the property name,
    /// decides the mapping.
    /// </summary>
    [SerializedName("developerOptOutOfSDCardInstall")]
    public string DeveloperOptOutOfSdCardInstall { get; set; }

    [SerializedName("hasAddOns")]
    public string HasAddOns { get; set; }

    [SerializedName("hasThirdPartyIAPs")]
    public string HasThirdPartyIaps { get; set; }

    [SerializedName("voiceTitle")]
    public string VoiceTitle { get; set; }

    [SerializedName("hideFromCollections")]
    public string HideFromCollections { get; set; }

    [SerializedName("hideFromDownloadsAndUpdates")]
    public string HideFromDownloadsAndUpdates { get; set; }

    [SerializedName("gamingOptionsXboxLive")]
    public bool GamingOptionsXboxLive { get; set; }

    [SerializedName("availableDevicesDisplayText")]
    public string AvailableDevicesDisplayText { get; set; }

    [SerializedName("availableDevicesNarratorText")]
    public string AvailableDevicesNarratorText { get; set; }

    /// <summary>
    /// Unlike most flags here, this is a real bool, so it defaults to false when unset.
    /// </summary>
    [SerializedName("isGamingAppOnly")]
    public bool IsGamingAppOnly { get; set; }

    [SerializedName("isSoftBlocked")]
    public string IsSoftBlocked { get; set; }

    [SerializedName("tileLayout")]
    public string TileLayout { get; set; }

    [SerializedName("typeTag")]
    public string TypeTag { get; set; }

    [SerializedName("longDescription")]
    public string LongDescription { get; set; }

    [SerializedName("schema")]
    public string Schema { get; set; }

    [SerializedName("iconUrl")]
    public string IconUrl { get; set; }
}
