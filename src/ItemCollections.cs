public class ItemCollections
{
}
