/*
 * Partial wrapper exposing the XDeclaration it holds, the XML version, encoding and standalone
 * header.
 */
#nullable enable
using System.Xml.Linq;

internal sealed partial class XmlDeclarationWrapper : XmlObjectWrapper, IConfigStore, IStoreBase
{
    private readonly XDeclaration _declaration;

    internal XDeclaration Declaration => _declaration;
}
