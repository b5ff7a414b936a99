/*
 * Keeps a static list of test servers and a private location record holding city, country, IP
 * address and port.
 */
using System.Collections.Generic;

internal static class LocationService
{
    /// <summary>
    /// Static and readonly, so one list is shared by every caller for the process lifetime.
    /// </summary>
    private static readonly List<TestServer> servers;

    private sealed class ServerLocation
    {
        public string City { get; set; }

        public string Country { get; set; }

        public string IP { get; set; }

        public int Port { get; set; }
    }
}
