public class ResultItem
{
}
