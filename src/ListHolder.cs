/// <summary>
/// Pairs a name with a read-only list of objects.
/// </summary>
internal sealed class ListHolder
{
    private readonly string name;
    private readonly System.Collections.Generic.IReadOnlyList<object> items;
}
