/// <summary>
/// Declares an internal static class with no members; it cannot be instantiated.
/// </summary>
internal static class NumericFilters
{
}
