public class CatalogChannel
{
}
