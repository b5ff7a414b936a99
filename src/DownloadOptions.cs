/*
 * Immutable bundle of what one HTTP download uses: a client, a policy, a request, an optional
 * timeout, the HttpCompletionOption to apply and read-only headers.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Text.Json;

internal sealed class DownloadOptions
{
    private readonly DownloadClient client;
    private readonly DownloadPolicy policy;
    private readonly UpdateRequest request;
    private readonly System.Nullable<System.TimeSpan> timeout;
    private readonly System.Net.Http.HttpCompletionOption completionOption;
    private readonly System.Collections.Generic.IReadOnlyDictionary<string, string> headers;
}
