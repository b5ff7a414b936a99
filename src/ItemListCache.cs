/*
 * Caches two device arrays, one named for all items, next to the tasks that load each; one
 * semaphore serves both loads.
 */
using System.Collections.Immutable;

internal static class ItemListCache
{
    private static readonly System.Threading.SemaphoreSlim loadLock;

    private static DeviceInfo[] cachedItems;

    private static DeviceInfo[] cachedAllItems;

    private static System.Threading.Tasks.Task<DeviceInfo[]> itemsTask;

    private static System.Threading.Tasks.Task<DeviceInfo[]> allItemsTask;
}
