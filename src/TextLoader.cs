/*
 * Shares one semaphore and one HttpClient across all instances through static fields.
 */
using System.Net.Http;
using System.Threading;

internal sealed class TextLoader
{
    static readonly SemaphoreSlim gate;
    static readonly HttpClient client;
}
