/// <summary>
/// Declares an internal static class with no members, so it holds no state.
/// </summary>
internal static class ExpressionCaches
{
}
