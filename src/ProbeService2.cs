/*
 * Holds static probe state: a server list, a lock, the best server and the last UTC probe time. It
 * also defines a private target record with location, endpoint, notes and an active flag.
 */
using System;
using System.Collections.Generic;
using System.Threading;

internal static class ProbeService2
{
    private static readonly List<ProbeServer> Servers;
    private static readonly SemaphoreSlim ProbeLock;
    private static ProbeServer _bestServer;
    private static DateTime _lastProbeUtc;

    private sealed class ProbeTarget
    {
        public string City { get; set; }
        public string Country { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string Notes { get; set; }
        public bool IsActive { get; set; }
    }
}
