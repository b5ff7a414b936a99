/*
 * Wraps one LINQ to XML text node as an XmlObjectWrapper.
 */
using System.Xml.Linq;

internal sealed class ConfigTextNode : XmlObjectWrapper
{
    private XText Text { get; }
}
