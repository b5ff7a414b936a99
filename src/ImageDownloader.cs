using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using System.Windows.Media.Imaging;

public sealed partial class ImageDownloader : IImageLoader
{
    /// <summary>
    /// A value of zero or less sets no time limit of its own, so only the caller's token can end a
    /// download.
    /// </summary>
    private static readonly TimeSpan timeout;
    /// <summary>
    /// One client is shared by every instance, so requests reuse connections instead of opening new
    /// sockets each time.
    /// </summary>
    private static readonly HttpClient httpClient = new HttpClient();
    /// <summary>
    /// At most four HTTP downloads run at once across all instances; file reads do not pass through
    /// this gate.
    /// </summary>
    private static readonly SemaphoreSlim downloadGate = new SemaphoreSlim(4, 4);
    private readonly ConcurrentDictionary<string, byte> pending = new ConcurrentDictionary<string, byte>();
    /// <summary>
    /// Weak references let the garbage collector reclaim an image that no one else holds, and a
    /// dead entry causes a reload on the next request.
    /// </summary>
    private readonly ConcurrentDictionary<string, WeakReference<BitmapImage>> cache = new ConcurrentDictionary<string, WeakReference<BitmapImage>>();
    private readonly ConcurrentDictionary<string, SemaphoreSlim> locks = new ConcurrentDictionary<string, SemaphoreSlim>();

    /// <summary>
    /// The image at path (a web address or a file), from the cache while it is still alive; one
    /// load per path at a time and a few downloads at once.
    /// </summary>
    public async System.Threading.Tasks.Task<BitmapImage> LoadImageAsync(string path, CancellationToken cancellationToken)
    {
        if (cache.TryGetValue(path, out WeakReference<BitmapImage> cached) && cached.TryGetTarget(out BitmapImage image))
        {
            return image;
        }
        // Under a race, GetOrAdd may run the factory more than once, but every caller gets the
        // same stored semaphore.
        SemaphoreSlim pathLock = locks.GetOrAdd(path, _ => new SemaphoreSlim(1, 1));
        // If cancellation fires during this wait, the exception is thrown before the try block, so
        // finally never releases a lock that was not acquired.
        await pathLock.WaitAsync(cancellationToken);
        try
        {
            // The cache is checked again under the lock, so a caller that waited behind a load of
            // the same path reuses its result instead of loading twice.
            if (cache.TryGetValue(path, out cached) && cached.TryGetTarget(out image))
            {
                return image;
            }
            pending[path] = 0;
            byte[] data;
            // Only absolute http or https addresses are downloaded; every other string is read as
            // a file path.
            if (Uri.TryCreate(path, UriKind.Absolute, out Uri uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                await downloadGate.WaitAsync(cancellationToken);
                try
                {
                    using CancellationTokenSource timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                    if (timeout > TimeSpan.Zero)
                    {
                        timeoutSource.CancelAfter(timeout);
                    }
                    data = await httpClient.GetByteArrayAsync(uri, timeoutSource.Token);
                }
                finally
                {
                    // The release sits in finally, so a failed or cancelled download still frees
                    // its slot.
                    downloadGate.Release();
                }
            }
            else
            {
                data = await System.IO.File.ReadAllBytesAsync(path, cancellationToken);
            }
            image = new BitmapImage();
            image.BeginInit();
            // OnLoad decodes the whole image during EndInit, so the MemoryStream is not read again
            // afterwards.
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = new System.IO.MemoryStream(data);
            image.EndInit();
            // Freezing makes the image read-only and usable from threads other than the one that
            // loaded it.
            image.Freeze();
            cache[path] = new WeakReference<BitmapImage>(image);
            return image;
        }
        finally
        {
            pending.TryRemove(path, out _);
            pathLock.Release();
        }
    }

    /// <summary>
    /// This drops only the cache entry, and callers that already hold the image keep it.
    /// </summary>
    public void RemoveImage(string path) => cache.TryRemove(path, out _);

    public void ClearImages() => cache.Clear();
}
