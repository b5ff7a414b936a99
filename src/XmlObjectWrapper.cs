/*
 * Wraps an XObject node and exposes it, untyped, through an internal property.
 */
using System.Xml.Linq;

internal partial class XmlObjectWrapper : IStoreBase
{
    private readonly XObject _node;

    internal object bfdf => _node;
}
