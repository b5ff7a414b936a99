internal static class MetadataFilters
{
}
