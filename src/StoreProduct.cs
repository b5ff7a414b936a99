/*
 * Defines data shapes for store product records: image entries, a product's flags and identity
 * fields, allowed platforms and age ratings. Each property carries a SerializedName giving the
 * external field name. Those names match the property names except in AgeRatingInfo, where they
 * are camel-case or dotted. Members typed object take whatever value the serializer builds for
 * those fields, with no fixed shape.
 */
using System.Collections.Generic;

public sealed class PackageImage
{
    [SerializedName("BackgroundColor")]
    public string BackgroundColor { get; set; }
    [SerializedName("Caption")]
    public string Caption { get; set; }
    /// <summary>
    /// Stored as a long, so sizes above 2,147,483,647 bytes, the int limit, still fit.
    /// </summary>
    [SerializedName("FileSizeInBytes")]
    public long FileSizeInBytes { get; set; }
    [SerializedName("ForegroundColor")]
    public string ForegroundColor { get; set; }
    [SerializedName("Height")]
    public long Height { get; set; }
    [SerializedName("ImagePositionInfo")]
    public string ImagePositionInfo { get; set; }
    [SerializedName("ImagePurpose")]
    public string ImagePurpose { get; set; }
    /// <summary>
    /// The hash is kept as text and is not checked anywhere in this type.
    /// </summary>
    [SerializedName("UnscaledImageSHA256Hash")]
    public string UnscaledImageSHA256Hash { get; set; }
    [SerializedName("Uri")]
    public string Uri { get; set; }
    [SerializedName("Width")]
    public long Width { get; set; }
}

public sealed partial class StoreProduct
{
    /// <summary>
    /// A list of object, so its entries have no fixed element type.
    /// </summary>
    [SerializedName("Attributes")]
    public List<object> Attributes { get; set; }
    [SerializedName("CanInstallToSDCard")]
    public bool CanInstallToSDCard { get; set; }
    [SerializedName("Category")]
    public string Category { get; set; }
    [SerializedName("SubCategory")]
    public string SubCategory { get; set; }
    /// <summary>
    /// Unlike the string Category and SubCategory, Categories is an object, so its shape is left to
    /// the serializer.
    /// </summary>
    [SerializedName("Categories")]
    public object Categories { get; set; }
    [SerializedName("Extensions")]
    public object Extensions { get; set; }
    [SerializedName("IsAccessible")]
    public bool IsAccessible { get; set; }
    [SerializedName("IsLineOfBusinessApp")]
    public bool IsLineOfBusinessApp { get; set; }
    [SerializedName("IsPublishedToLegacyWindowsPhoneStore")]
    public bool IsPublishedToLegacyWindowsPhoneStore { get; set; }
    [SerializedName("IsPublishedToLegacyWindowsStore")]
    public bool IsPublishedToLegacyWindowsStore { get; set; }
    [SerializedName("IsSettingsApp")]
    public bool IsSettingsApp { get; set; }
    [SerializedName("PackageFamilyName")]
    public string PackageFamilyName { get; set; }
    [SerializedName("PackageIdentityName")]
    public string PackageIdentityName { get; set; }
    [SerializedName("PublisherCertificateName")]
    public string PublisherCertificateName { get; set; }
    [SerializedName("PublisherId")]
    public string PublisherId { get; set; }
    [SerializedName("XboxLiveTier")]
    public object XboxLiveTier { get; set; }
    [SerializedName("XboxXPA")]
    public object XboxXPA { get; set; }
    [SerializedName("OwnershipType")]
    public object OwnershipType { get; set; }
    [SerializedName("PdpBackgroundColor")]
    public string PdpBackgroundColor { get; set; }
    /// <summary>
    /// Nullable, unlike the other flags, so a missing value can be told apart from false.
    /// </summary>
    [SerializedName("HasAddOns")]
    public bool? HasAddOns { get; set; }
    [SerializedName("RevisionId")]
    public string RevisionId { get; set; }
    [SerializedName("ProductGroupId")]
    public string ProductGroupId { get; set; }
    [SerializedName("ProductGroupName")]
    public string ProductGroupName { get; set; }
}

public sealed class PlatformRestriction
{
    [SerializedName("AllowedPlatforms")]
    public List<PlatformVersionRange> AllowedPlatforms { get; set; }
}

public sealed class AgeRatingInfo
{
    [SerializedName("ageRating")]
    public int AgeRating { get; set; }
    /// <summary>
    /// The external name contains a dot, which no C# member name can hold, so the attribute maps it
    /// to OptOutDvr.
    /// </summary>
    [SerializedName("optOut.DVR")]
    public bool OptOutDvr { get; set; }
    [SerializedName("thirdPartyAppRatings")]
    public List<ReportingTarget> ThirdPartyAppRatings { get; set; }
}
