/*
 * XML configuration node that carries an XmlDeclaration and also acts as a configuration store.
 */
using System.Xml;

internal sealed class XmlDocumentHeader : XmlConfigNode, IConfigStore, IStoreBase
{
    private readonly XmlDeclaration declaration;
}
