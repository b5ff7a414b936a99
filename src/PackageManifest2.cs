/*
 * Maps the root element of an app package manifest to a class for XML deserialization, reading
 * only the identity and properties elements.
 */
using System.Xml.Serialization;

/// <summary>
/// The root element and its children must use this exact XML namespace, or the serializer will not
/// match them.
/// </summary>
[XmlRoot(ElementName = "Package", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
internal sealed class PackageManifest2
{
    /// <summary>
    /// Backing fields stay null when the element is missing from the XML.
    /// </summary>
    private IdentityElement identity;
    private PackagePropertiesXml properties;

    /// <summary>
    /// 对应 XML 中的 &lt;Identity&gt; 元素
    /// </summary>
    [XmlElement(ElementName = "Identity", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
    public IdentityElement Identity
    {
        get => identity;
        set => identity = value;
    }

    /// <summary>
    /// 对应 XML 中的 &lt;Properties&gt; 元素
    /// </summary>
    [XmlElement(ElementName = "Properties", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
    public PackagePropertiesXml Properties
    {
        get => properties;
        set => properties = value;
    }
}
