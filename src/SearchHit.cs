public class SearchHit
{
}
