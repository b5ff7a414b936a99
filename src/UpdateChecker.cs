/*
 * A remote client that obtains HTTP clients from a factory delegate rather than holding one.
 * Connection and authorization checks are async delegates, and the base URL comes from a provider
 * instead of a stored string. A semaphore is kept for requests.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

internal sealed partial class UpdateChecker : IRemoteClient2
{
    private readonly Func<HttpClient> httpClientFactory;

    private readonly Func<Task<bool>> isConnectedAsync;

    private readonly Func<Task<bool>> isAuthorizedAsync;

    private readonly Func<string> baseUrlProvider;

    private readonly System.Threading.SemaphoreSlim requestLock;

    public UpdateChecker(Func<string> baseUrlProvider, Func<HttpClient> httpClientFactory = null)
    {
        this.baseUrlProvider = baseUrlProvider;
        this.httpClientFactory = httpClientFactory ?? (() => new HttpClient { Timeout = TimeSpan.FromSeconds(30) });
        this.requestLock = new SemaphoreSlim(1, 1);
    }

    public async Task<T> GetAsync<T>(string path, CancellationToken cancellationToken)
    {
        string baseUrl = baseUrlProvider();
        if (string.IsNullOrWhiteSpace(baseUrl))
        {
            throw new InvalidOperationException("No server address is set (api_endpoint in " + ConfigData.FilePath + ").");
        }
        await requestLock.WaitAsync(cancellationToken);
        try
        {
            using HttpClient client = httpClientFactory();
            string json = await client.GetStringAsync(new Uri(new Uri(baseUrl.TrimEnd('/') + "/"), path), cancellationToken);
            return JsonConvert.DeserializeObject<T>(json, SerializedNameContractResolver.Settings);
        }
        finally
        {
            requestLock.Release();
        }
    }
}
