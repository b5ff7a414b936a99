internal sealed partial class ValueHolder2 : IAttributeProvider
{
    private readonly object value;

    public System.Collections.Generic.IList<System.Attribute> GetAttributes(bool inherit) => GetAttributes(typeof(System.Attribute), inherit);

    public System.Collections.Generic.IList<System.Attribute> GetAttributes(System.Type attributeType, bool inherit) =>
        System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<System.Attribute>(((System.Reflection.ICustomAttributeProvider)value).GetCustomAttributes(attributeType, inherit)));
}
