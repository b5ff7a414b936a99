/*
 * HTTP API client built from a pinned HTTP client, a request factory and connection settings.
 * Beside these it keeps a replaceable HttpClient, a disposed flag and a lock object.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using Material.Icons;

public sealed class ApiClient3
{
    private readonly PinnedHttpClient pinnedClient;

    private readonly RequestFactory requestFactory;

    private readonly ConnectionInfo2 connectionInfo;

    private HttpClient httpClient;

    private bool disposed;

    private readonly object syncRoot;
}
