public class CacheService
{
}
