/*
 * Extends HttpClient with pinning options and a static support flag that all instances share.
 */
using System.Net.Http;

public sealed class PinnedHttpClient : HttpClient
{
	private readonly PinningOptions _pins;

	private static readonly bool _isSupported;
}
