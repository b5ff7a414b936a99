public class LinkItem
{
}
