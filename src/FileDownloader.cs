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

    static FileDownloader()
    {
        DefaultTimeout = System.TimeSpan.FromMinutes(10);
        RetryDelay = System.TimeSpan.FromSeconds(2);
    }

    /// <summary>
    /// A downloader for the files of the server at baseAddress (absolute addresses are read as they are).
    /// </summary>
    public FileDownloader(string baseAddress)
    {
        this.baseAddress = baseAddress;
        this.requestTimeout = DefaultTimeout;
        this.readTimeout = DefaultTimeout;
        this.httpClient = new System.Net.Http.HttpClient { Timeout = this.requestTimeout };
        this.cancellationSource = new System.Threading.CancellationTokenSource();
    }

    /// <summary>
    /// Downloads the address into the temp folder, once more after RetryDelay if the request fails,
    /// and answers the file's path.
    /// </summary>
    public async System.Threading.Tasks.Task<string> DownloadAsync(System.Uri source, System.IProgress<double> progress)
    {
        System.Uri url = source.IsAbsoluteUri ? source : new System.Uri(new System.Uri((this.baseAddress ?? string.Empty).TrimEnd('/') + "/"), source);
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(url.LocalPath));
        try
        {
            await PackageInstaller2.DownloadFileAsync(url.AbsoluteUri, path, progress, this.cancellationSource.Token, this.httpClient);
        }
        catch (System.Net.Http.HttpRequestException)
        {
            await System.Threading.Tasks.Task.Delay(RetryDelay, this.cancellationSource.Token);
            await PackageInstaller2.DownloadFileAsync(url.AbsoluteUri, path, progress, this.cancellationSource.Token, this.httpClient);
        }
        return path;
    }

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
