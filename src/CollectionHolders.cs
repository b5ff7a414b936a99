/*
 * Declares an empty static class with no members or behaviour.
 */
#nullable disable
internal static class CollectionHolders
{
}
