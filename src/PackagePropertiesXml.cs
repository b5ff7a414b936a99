/*
 * Maps the Properties element of a Windows app package manifest and reads only DisplayName; the
 * child must carry the same namespace as the root, or XmlSerializer skips it and DisplayName stays
 * null.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

[XmlRoot(ElementName = "Properties", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
internal sealed class PackagePropertiesXml
{
	[XmlElement(ElementName = "DisplayName", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
	public string DisplayName { get; set; }
}
