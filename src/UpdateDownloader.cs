/*
 * A one-slot semaphore serializes lookups of the "release" resource through a single shared remote
 * client. Static fields also hold the current, pending and fallback release caches and the build
 * numbers.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

internal sealed class UpdateDownloader
{
    public static InternCache CurrentRelease;
    public static InternCache PendingRelease;
    public static OptionalInt CurrentBuild;
    private static OptionalInt pendingBuild;
    public static InternCache FallbackRelease;

    static readonly SemaphoreSlim gate = new(1, 1);
    static HttpClient? httpClient = null;
    static readonly IRemoteClient2 remoteClient = new UpdateChecker(() => ConfigData.Load().ApiEndpoint);

    /// <summary>
    /// The release that the server offers (its "release" file), one request at a time.
    /// </summary>
    public static async Task<ReleaseInfo3> GetLatestReleaseAsync(CancellationToken cancellationToken)
    {
        // Waiting before the try means a cancelled wait never reaches Release, so the count stays
        // correct.
        await gate.WaitAsync(cancellationToken);
        try
        {
            return await remoteClient.GetAsync<ReleaseInfo3>("release", cancellationToken);
        }
        finally
        {
            // Runs after success, failure or cancellation, so the single slot is never lost.
            gate.Release();
        }
    }
}
