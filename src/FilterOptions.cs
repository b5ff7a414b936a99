public class FilterOptions
{
}
