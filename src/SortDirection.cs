public class SortDirection
{
}
