public class CatalogOptions
{
}
