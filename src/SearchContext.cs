public class SearchContext
{
}
