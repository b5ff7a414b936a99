/// <summary>
/// Static class with no members; it keeps no state and can't be instantiated.
/// </summary>
internal static class IndexedCollections
{
}
