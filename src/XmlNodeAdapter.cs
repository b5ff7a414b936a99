using System.Xml;

internal sealed partial class XmlNodeAdapter : XmlConfigNode, IPackageHandler, IStoreBase
{
    /// <summary>
    /// The wrapped XML element, which is set once when the adapter is built.
    /// </summary>
    private readonly XmlElement element;
}
