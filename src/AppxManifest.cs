/*
 * Maps the root Package element of a Windows 10 app package manifest for XmlSerializer, reading
 * only its Identity and Properties children, which stay null when those elements are absent.
 */
using System.Xml.Serialization;

[XmlRoot(ElementName = "Package", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
internal sealed class AppxManifest
{
    [XmlElement(ElementName = "Identity", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
    public AppxIdentity? Identity { get; set; }

    [XmlElement(ElementName = "Properties", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
    public PackageProperties? Properties { get; set; }
}
