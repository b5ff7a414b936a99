/*
 * Declares an empty static class with no members.
 */
#nullable disable
internal static class IntSequences
{
}
