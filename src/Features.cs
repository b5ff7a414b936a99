/*
 * Declares a repository type with a static token field and a static semaphore.
 */
using System.Threading;

public sealed class SourceStore : IAsyncRepository
{
	private static OAuthToken cachedToken;

	private static readonly SemaphoreSlim tokenLock;
}
internal sealed class ProcessRunner2
{
}
