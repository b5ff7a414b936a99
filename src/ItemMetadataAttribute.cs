public class ItemMetadataAttribute
{
}
