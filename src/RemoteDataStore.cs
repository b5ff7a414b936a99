using System.Threading;

internal sealed class RemoteDataStore
{
    private readonly HttpJsonClient client;
    private readonly IAsyncRepository repository;
    private readonly SemaphoreSlim gate;
}
