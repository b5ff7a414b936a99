/// <summary>
/// Mutable struct grouping a name, a description and an array of result items.
/// </summary>
internal struct ResultEntry
{
    public string Name;

    public string Description;

    public ResultItem[] Items;
}
