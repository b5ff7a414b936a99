public enum CatalogSource
{
}
