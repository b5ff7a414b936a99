public class ItemContext
{
}
