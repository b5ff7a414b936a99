internal sealed class ValueHolder2 : IAttributeProvider
{
    private readonly object value;
}
