public class FilterCatalog
{
}
