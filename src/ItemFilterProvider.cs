/// <summary>
/// ReadingSourceItem subtype with no added members; sealed, so nothing derives from it.
/// </summary>
internal sealed class ItemFilterProvider : ReadingSourceItem
{
}
