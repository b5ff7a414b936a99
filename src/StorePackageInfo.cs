/*
 * Maps one Store package metadata record, field by field, through SerializedName attributes that
 * name the key each property binds to. The record covers applications, architectures,
 * capabilities, languages, hash data, sizes, identifiers, dependency lists, download URIs and
 * fulfillment data. Nested records such as platform dependencies and download URIs are typed.
 * Lists whose entries have no known shape are kept as plain objects.
 */
using System.Collections.Generic;

public sealed class StorePackageInfo
{
    [SerializedName("Applications")]
    public List<AppDeclaration> Applications { get; set; }

    [SerializedName("Architectures")]
    public List<string> Architectures { get; set; }

    [SerializedName("Capabilities")]
    public List<string> Capabilities { get; set; }

    [SerializedName("DeviceCapabilities")]
    public List<object> DeviceCapabilities { get; set; }

    [SerializedName("ExperienceIds")]
    public List<object> ExperienceIds { get; set; }

    [SerializedName("FrameworkDependencies")]
    public List<object> FrameworkDependencies { get; set; }

    [SerializedName("HardwareDependencies")]
    public List<object> HardwareDependencies { get; set; }

    [SerializedName("HardwareRequirements")]
    public List<object> HardwareRequirements { get; set; }

    /// <summary>
    /// Hash and HashAlgorithm are both text, and the algorithm string tells how the Hash value was
    /// produced.
    /// </summary>
    [SerializedName("Hash")]
    public string Hash { get; set; }

    [SerializedName("HashAlgorithm")]
    public string HashAlgorithm { get; set; }

    [SerializedName("IsStreamingApp")]
    public bool IsStreamingApp { get; set; }

    [SerializedName("Languages")]
    public List<string> Languages { get; set; }

    /// <summary>
    /// The download size is a number but the install size below is text, so any arithmetic on the
    /// install size needs parsing first.
    /// </summary>
    [SerializedName("MaxDownloadSizeInBytes")]
    public long MaxDownloadSizeInBytes { get; set; }

    [SerializedName("MaxInstallSizeInBytes")]
    public string MaxInstallSizeInBytes { get; set; }

    [SerializedName("PackageFormat")]
    public string PackageFormat { get; set; }

    [SerializedName("PackageFamilyName")]
    public string PackageFamilyName { get; set; }

    /// <summary>
    /// Typed as object, so whatever value the source holds for this key is kept without conversion.
    /// </summary>
    [SerializedName("MainPackageFamilyNameForDlc")]
    public object MainPackageFamilyNameForDlc { get; set; }

    [SerializedName("PackageFullName")]
    public string PackageFullName { get; set; }

    [SerializedName("PackageId")]
    public string PackageId { get; set; }

    [SerializedName("ContentId")]
    public string ContentId { get; set; }

    [SerializedName("KeyId")]
    public string KeyId { get; set; }

    [SerializedName("PackageRank")]
    public long PackageRank { get; set; }

    [SerializedName("PackageUri")]
    public string PackageUri { get; set; }

    [SerializedName("PlatformDependencies")]
    public List<PlatformDependency> PlatformDependencies { get; set; }

    /// <summary>
    /// Keeps the platform dependencies as one raw text blob, next to the parsed
    /// PlatformDependencies list.
    /// </summary>
    [SerializedName("PlatformDependencyXmlBlob")]
    public string PlatformDependencyXmlBlob { get; set; }

    [SerializedName("ResourceId")]
    public string ResourceId { get; set; }

    [SerializedName("Version")]
    public string Version { get; set; }

    /// <summary>
    /// Download URIs come as typed UriEntry records rather than bare strings.
    /// </summary>
    [SerializedName("PackageDownloadUris")]
    public List<UriEntry> PackageDownloadUris { get; set; }

    [SerializedName("DriverDependencies")]
    public List<object> DriverDependencies { get; set; }

    [SerializedName("FulfillmentData")]
    public StoreProductDetail FulfillmentData { get; set; }
}
