internal sealed partial class ValueHolder2 : IAttributeProvider
{
    private readonly object value;
}
