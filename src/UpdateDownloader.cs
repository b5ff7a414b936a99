using System.Net.Http;
using System.Threading;

internal sealed class UpdateDownloader
{
    public static InternCache CurrentRelease;
    public static InternCache PendingRelease;
    public static OptionalInt CurrentBuild;
    private static OptionalInt pendingBuild;
    public static InternCache FallbackRelease;

    static readonly SemaphoreSlim gate = new(1, 1);
    static HttpClient? httpClient = null;
    static readonly IRemoteClient2 remoteClient;
}
