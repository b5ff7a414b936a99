/*
 * Holds a base URL, an HTTP client and a data store, plus a writable static verification status
 * shared across instances.
 */
using System.Net.Http;

public sealed class UpdateDownloader2
{
    private readonly string baseUrl;
    private readonly HttpClient httpClient;
    private readonly RemoteDataStore dataStore;
    public static ChecksumVerificationStatus Current;
}
