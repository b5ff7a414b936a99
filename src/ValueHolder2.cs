/*
 * Adapts a wrapped object to IAttributeProvider by casting it to ICustomAttributeProvider and
 * returning its custom attributes as a list.
 */
using System.Linq;

internal sealed partial class ValueHolder2 : IAttributeProvider
{
    private readonly object value;

    /// <summary>
    /// Passing typeof(Attribute) matches attributes of every type.
    /// </summary>
    public System.Collections.Generic.IList<System.Attribute> GetAttributes(bool inherit) => GetAttributes(typeof(System.Attribute), inherit);

    /// <summary>
    /// The cast throws InvalidCastException when value is not an ICustomAttributeProvider.
    /// </summary>
    public System.Collections.Generic.IList<System.Attribute> GetAttributes(System.Type attributeType, bool inherit) =>
        ((System.Reflection.ICustomAttributeProvider)value).GetCustomAttributes(attributeType, inherit).Cast<System.Attribute>().ToList();
}
