public class CacheEntry2
{
}
