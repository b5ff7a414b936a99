/*
 * Holds a static, publicly writable CacheService and a private static SemaphoreSlim.
 */
using System.Threading;

internal sealed class ProviderHolder
{
    public static CacheService Provider;
    private static readonly SemaphoreSlim Semaphore;
}
