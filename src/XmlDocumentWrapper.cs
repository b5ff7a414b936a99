/*
 * Wraps one readonly XmlDeclaration as a declaration node and record.
 */
using System.Xml;

#nullable enable
internal sealed class XmlDocumentWrapper : XmlNodeBase2, IDeclarationNode, IRecord
{
  private readonly XmlDeclaration declaration;
}
