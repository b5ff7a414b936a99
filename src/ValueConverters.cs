/*
 * Empty static class carrying the Flag attribute and no members.
 */
#nullable disable
[Flag]
internal static class ValueConverters
{
}
