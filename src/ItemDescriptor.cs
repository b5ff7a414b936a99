public class ItemDescriptor
{
}
