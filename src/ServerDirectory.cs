/*
 * Holds a fixed in-memory list of relay servers, each given as a code, display name, IPv4 address
 * and port, built when the static fields initialize.
 */
#nullable enable
using System.Collections.Generic;
using System.Net.Http;

internal static class ServerDirectory
{
    /// <summary>
    /// The field is readonly but the list itself is not, so its contents can still change; entries
    /// stay in insertion order and all of them share one port value.
    /// </summary>
    private static readonly List<NetworkPeer> Servers = new()
    {
        new NetworkPeer("SG", "Singapore", "203.0.113.1", 51820),
        new NetworkPeer("CI", "India", "203.0.113.2", 51820),
        new NetworkPeer("US", "United States", "203.0.113.3", 51820),
        new NetworkPeer("DK", "Denmark", "203.0.113.4", 51820),
        new NetworkPeer("RO", "Romania", "203.0.113.5", 51820),
        new NetworkPeer("NL", "Netherlands", "203.0.113.6", 51820),
        new NetworkPeer("JP", "Japan", "203.0.113.7", 51820),
        new NetworkPeer("AU", "Australia", "203.0.113.8", 51820),
        new NetworkPeer("GB", "United Kingdom", "203.0.113.9", 51820),
        new NetworkPeer("CA", "Canada", "203.0.113.10", 51820),
        new NetworkPeer("HK", "Hong Kong", "203.0.113.11", 51820),
        new NetworkPeer("FR", "France", "203.0.113.12", 51820),
        new NetworkPeer("DE", "Germany", "203.0.113.13", 51820),
        new NetworkPeer("AT", "Austria", "203.0.113.14", 51820),
        new NetworkPeer("IE", "Ireland", "203.0.113.15", 51820),
        new NetworkPeer("IL", "Israel", "203.0.113.16", 51820),
        new NetworkPeer("NO", "Norway", "203.0.113.17", 51820),
        new NetworkPeer("PL", "Poland", "203.0.113.18", 51820),
        new NetworkPeer("PT", "Portugal", "203.0.113.19", 51820),
        new NetworkPeer("VN", "Vietnam", "203.0.113.20", 51820),
        new NetworkPeer("UA", "Ukraine", "203.0.113.21", 51820),
        new NetworkPeer("CH", "Switzerland", "203.0.113.22", 51820),
        new NetworkPeer("BR", "Brazil", "203.0.113.23", 51820),
    };

    /// <summary>
    /// A separate mutable shape for one endpoint: every text field may be null and Port defaults to
    /// zero, unlike the positional peer entries above.
    /// </summary>
    private sealed class ServerEndpoint
    {
        public string? City { get; set; }
        public string? Country { get; set; }
        public string? IP { get; set; }
        public int Port { get; set; }
    }
}
