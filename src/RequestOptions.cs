/*
 * Carries a request URL and its headers as name-to-value string pairs.
 */
using System.Collections.Generic;

public sealed class RequestOptions
{
    string url;
    Dictionary<string, string> headers;
}
