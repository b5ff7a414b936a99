/*
 * Update checker state: the latest news item, a public update-available flag, four endpoint URIs
 * and a static HttpClient.
 */
using System;
using System.Net.Http;

internal sealed partial class UpdateChecker
{
    private static NewsItem latestNews;

    /// <summary>
    /// Public and static, so any code in the process can read or set it.
    /// </summary>
    public static bool UpdateAvailable;

    private static readonly Uri primaryUri;

    private static readonly Uri secondaryUri;

    private static readonly Uri tertiaryUri;

    private static readonly Uri fallbackUri;

    private static HttpClient httpClient;
}
