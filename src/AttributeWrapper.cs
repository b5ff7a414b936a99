/*
 * Wraps one LINQ to XML attribute as an XmlObjectWrapper node.
 */
using System.Xml.Linq;

internal sealed class AttributeWrapper : XmlObjectWrapper
{
    private XAttribute Attribute { get; }
}
