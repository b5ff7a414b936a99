public class CacheHolder
{
}
