/*
 * Web service client that keeps a client id and secret, an HttpClient and runtime defaults.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;

public sealed class RemoteClient
{
    private readonly string clientId;

    private readonly string clientSecret;

    private readonly HttpClient httpClient;

    private readonly RuntimeDefaults defaults;
}
