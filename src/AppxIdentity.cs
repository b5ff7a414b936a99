/// <summary>
/// Maps a package manifest's Identity element for XmlSerializer and reads only its unqualified Name
/// attribute.
/// </summary>
[System.Xml.Serialization.XmlRoot(ElementName = "Identity", Namespace = "http://schemas.microsoft.com/appx/manifest/foundation/windows10")]
internal sealed class AppxIdentity
{
    [System.Xml.Serialization.XmlAttribute(AttributeName = "Name", Namespace = "")]
    public string Name { get; set; }
}
