/*
 * Wraps one XML text node, held in a private read-only property.
 */
using System.Xml.Linq;

internal sealed class XmlTextNode : XmlNodeBase
{
    private XText Text { get; }
}
