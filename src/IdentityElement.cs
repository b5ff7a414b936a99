/*
 * Maps the Identity element in the app package manifest namespace and reads only its Name
 * attribute, which carries no namespace.
 */
using System.Xml.Serialization;

[XmlRoot(ElementName = "Identity", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
internal sealed class IdentityElement
{
    private string name;

    [XmlAttribute(AttributeName = "Name", Namespace = "")]
    public string Name
    {
        get => name;
        set => name = value;
    }
}
