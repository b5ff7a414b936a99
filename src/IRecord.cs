/*
 * Node contract for an XML-style tree: node type, name, value, payload, parent and child
 * appending.
 */
using System.Xml;

internal interface IRecord
{
    XmlNodeType NodeType();

    string? Name();

    IRecord? Parent();

    IRecord AppendChild(IRecord child);

    string? Value();

    object? Payload();
}
