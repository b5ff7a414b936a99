public class CatalogFeed
{
}
