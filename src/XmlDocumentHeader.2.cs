/*
 * An XML node record carrying one declaration, readable only within the assembly.
 */
using System.Xml.Linq;

internal sealed partial class XmlDocumentHeader : XmlNodeBase, IDisplayable, IRecord
{
    private readonly XDeclaration declaration;

    internal XDeclaration Declaration => declaration;
}
