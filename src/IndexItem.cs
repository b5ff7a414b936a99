public class IndexItem
{
}
