public class ResourceItem
{
}
