using System.Net.Http;

#nullable disable
public sealed class ApiClient
{
    private readonly string _baseUrl;
    private readonly HttpClient _httpClient;
    private readonly CacheLoader _cacheLoader;

    public static RuntimeDefaults Defaults;
}

internal sealed class SessionLease : ResourceBase2
{
    private RpcEvent _event;
    private bool _released;
}
