/*
 * Describes one store package as it is deserialized. Each property reads the serialized field
 * named in its attribute. Members cover the package's identity names, architectures, languages and
 * capabilities, its hash with the algorithm used, its size limits, download URIs with ranks,
 * platform dependencies and fulfillment data. Several dependency and capability lists are typed as
 * object, so their entries keep whatever shape the source gives.
 */
using System;
using System.Collections.Generic;

public sealed class StorePackage {

    [SerializedName( "Applications" )]
    public List<ExtensionDeclaration> Applications { get; set; }

    [SerializedName( "Architectures" )]
    public List<string> Architectures { get; set; }

    [SerializedName( "Capabilities" )]
    public List<string> Capabilities { get; set; }

    /// <summary>
    /// These object-typed lists keep their entries untyped. Code that reads them must check each
    /// element's runtime type.
    /// </summary>
    [SerializedName( "DeviceCapabilities" )]
    public List<object> DeviceCapabilities { get; set; }

    [SerializedName( "ExperienceIds" )]
    public List<object> ExperienceIds { get; set; }

    [SerializedName( "FrameworkDependencies" )]
    public List<object> FrameworkDependencies { get; set; }

    [SerializedName( "HardwareDependencies" )]
    public List<object> HardwareDependencies { get; set; }

    [SerializedName( "HardwareRequirements" )]
    public List<object> HardwareRequirements { get; set; }

    /// <summary>
    /// Hash has meaning only together with HashAlgorithm, which names the algorithm that produced
    /// it.
    /// </summary>
    [SerializedName( "Hash" )]
    public string Hash { get; set; }

    [SerializedName( "HashAlgorithm" )]
    public string HashAlgorithm { get; set; }

    [SerializedName( "IsStreamingApp" )]
    public bool IsStreamingApp { get; set; }

    [SerializedName( "Languages" )]
    public List<string> Languages { get; set; }

    /// <summary>
    /// The download size is a 64-bit number of bytes, while the install size below is kept as a
    /// string.
    /// </summary>
    [SerializedName( "MaxDownloadSizeInBytes" )]
    public long MaxDownloadSize { get; set; }

    /// <summary>
    /// Stored as text even though the source field is a byte count, so arithmetic on it needs
    /// parsing first.
    /// </summary>
    [SerializedName( "MaxInstallSizeInBytes" )]
    public string MaxInstallSize { get; set; }

    [SerializedName( "PackageFormat" )]
    public string PackageFormat { get; set; }

    [SerializedName( "PackageFamilyName" )]
    public string PackageFamilyName { get; set; }

    /// <summary>
    /// The field "MainPackageFamilyNameForDlc" lands in an object-typed member, so its runtime type
    /// depends on the source.
    /// </summary>
    [SerializedName( "MainPackageFamilyNameForDlc" )]
    public object MainPackageFamilyName { get; set; }

    [SerializedName( "PackageFullName" )]
    public string PackageFullName { get; set; }

    [SerializedName( "PackageId" )]
    public string PackageId { get; set; }

    [SerializedName( "ContentId" )]
    public string ContentId { get; set; }

    [SerializedName( "KeyId" )]
    public string KeyId { get; set; }

    /// <summary>
    /// A 64-bit rank that stays 0 when the field is missing.
    /// </summary>
    [SerializedName( "PackageRank" )]
    public long PackageRank { get; set; }

    [SerializedName( "PackageUri" )]
    public string PackageUri { get; set; }

    [SerializedName( "PlatformDependencies" )]
    public List<PlatformLimits> PlatformDependencies { get; set; }

    /// <summary>
    /// The raw XML text is held as a string. Nothing here parses it.
    /// </summary>
    [SerializedName( "PlatformDependencyXmlBlob" )]
    public string PlatformDependencyXml { get; set; }

    [SerializedName( "ResourceId" )]
    public string ResourceId { get; set; }

    [SerializedName( "Version" )]
    public string Version { get; set; }

    /// <summary>
    /// Each entry pairs a URI with a rank, as UriRankEntry defines.
    /// </summary>
    [SerializedName( "PackageDownloadUris" )]
    public List<UriRankEntry> PackageDownloadUris { get; set; }

    [SerializedName( "DriverDependencies" )]
    public List<object> DriverDependencies { get; set; }

    [SerializedName( "FulfillmentData" )]
    public FulfillmentInfo FulfillmentData { get; set; }
}
