/*
 * Describes one app package's manifest fields under dotted key names, including target platforms,
 * content type and two policy objects, plus an XML-mapped Properties element that holds a display
 * name. All properties have public setters, so a reader fills them one by one. Reference-typed
 * fields stay null when no value is set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public sealed class PackageManifest
{
    [SerializedName("blob.version")]
    public long BlobVersion { get; set; }

    [SerializedName("content.isMain")]
    public bool IsMain { get; set; }

    [SerializedName("content.isFramework")]
    public bool IsFramework { get; set; }

    [SerializedName("content.packageId")]
    public string PackageId { get; set; }

    [SerializedName("content.productId")]
    public string ProductId { get; set; }

    [SerializedName("content.targetPlatforms")]
    public List<PlatformVersionInfo> TargetPlatforms { get; set; }

    [SerializedName("content.type")]
    public int ContentType { get; set; }

    [SerializedName("policy")]
    public PrivacySettings Policy { get; set; }

    [SerializedName("policy2")]
    public AgeRatingInfo PolicyV2 { get; set; }
}

/// <summary>
/// Both the root and the element use the same namespace, so XmlSerializer matches DisplayName only
/// when it sits in that namespace under a Properties root.
/// </summary>
[XmlRoot(ElementName = "Properties", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
internal sealed class PackageProperties
{
    [XmlElement(ElementName = "DisplayName", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
    public string DisplayName { get; set; }
}
