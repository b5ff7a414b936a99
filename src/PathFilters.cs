/// <summary>
/// Declares an internal static class with no members, holding neither state nor behavior.
/// </summary>
internal static class PathFilters
{
}
