public class MetadataCache
{
}
