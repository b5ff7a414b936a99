using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using System.Windows.Media.Imaging;

public sealed partial class ImageDownloader : IImageLoader
{
    private static readonly TimeSpan timeout;
    private static readonly HttpClient httpClient;
    private static readonly SemaphoreSlim downloadGate;
    private readonly ConcurrentDictionary<string, byte> pending;
    private readonly ConcurrentDictionary<string, WeakReference<BitmapImage>> cache;
    private readonly ConcurrentDictionary<string, SemaphoreSlim> locks;
}
