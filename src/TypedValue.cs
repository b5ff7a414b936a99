/*
 * Pairs an untyped value with its overriding BsonType, both fixed after construction.
 */
using App.Views;

internal class TypedValue : ComponentBase
{
    public object Value { get; }

    public override BsonType Type { get; }
}
