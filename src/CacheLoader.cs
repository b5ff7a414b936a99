/*
 * Holds an AuthClient, an IResultRepository and a SemaphoreSlim, all read-only.
 */
using System.Threading;

internal sealed class CacheLoader
{
    private readonly AuthClient authClient;
    private readonly IResultRepository repository;
    private readonly SemaphoreSlim semaphore;
}
