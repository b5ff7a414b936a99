/// <summary>
/// JsonStreamReader subtype that tracks included and excluded node lists and a current item.
/// </summary>
internal sealed class PolicyRule : JsonStreamReader
{
    ObservableNodeList included;
    ObservableNodeList excluded;
    CollectionItem current;
}
