/// <summary>
/// Declares an internal static helper class with no members.
/// </summary>
internal static class NullableHelpers
{
}
