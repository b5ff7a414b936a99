internal sealed partial class FileDownloader : System.IDisposable
{
    /// <summary>
    /// Static and readonly, so one value is shared by every downloader and set once when the type
    /// is first used.
    /// </summary>
    private static readonly System.TimeSpan DefaultTimeout;
    private static readonly System.TimeSpan RetryDelay;
    private readonly System.Net.Http.HttpClient httpClient;
    private readonly System.TimeSpan requestTimeout;
    private readonly System.TimeSpan readTimeout;
    private readonly string baseAddress;
    /// <summary>
    /// The only instance field not marked readonly, so the downloader can replace this source with
    /// a new one during its lifetime.
    /// </summary>
    private System.Threading.CancellationTokenSource cancellationSource;

    /// <summary>
    /// Immutable bundle of a count, a source, a destination, a name and a description, all fixed
    /// when it is constructed.
    /// </summary>
    private sealed class DownloadOptions
    {
        private readonly int count;
        private readonly string source;
        private readonly string destination;
        private readonly string name;
        private readonly string description;
    }

    public void Dispose()
    {
        this.httpClient?.Dispose();
        this.cancellationSource?.Dispose();
    }
}
