/*
 * HttpClient subclass that carries a settings record and a lock object, each held in a readonly
 * field.
 */
using System.Net.Http;

public sealed class ApiHttpClient : HttpClient
{
    private readonly ValueRecord _settings;
    private readonly object _sync;
}
