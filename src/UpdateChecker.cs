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

internal sealed partial class UpdateChecker : IRemoteClient2
{
    private readonly Func<HttpClient> httpClientFactory;

    private readonly Func<Task<bool>> isConnectedAsync;

    private readonly Func<Task<bool>> isAuthorizedAsync;

    private readonly Func<string> baseUrlProvider;

    private readonly System.Threading.SemaphoreSlim requestLock;
}
