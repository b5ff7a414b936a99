/*
 * Holds a UDP client and remote endpoint, send, receive and monitor threads under one cancellation
 * source, and a concurrent map from int keys to long values. It also keeps a list of PingSample
 * results, sent, received and lost counts, last, minimum and maximum latency, and an event raised
 * per sample.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public sealed class UdpReceiver
{
    private UdpClient client;
    private IPEndPoint remoteEndPoint;
    private CancellationTokenSource cancellation;
    private Thread sendThread;
    private Thread receiveThread;
    private Thread monitorThread;
    private ConcurrentDictionary<int, long> pending;
    private List<PingSample> samples;
    private readonly object syncRoot;
    private int sequence;
    private int sentCount;
    private int receivedCount;
    private int lostCount;
    private int intervalMs;
    private bool running;
    private int lastLatency;
    private int minLatency;
    private int maxLatency;
    private EventHandler<PingSample> sampleReceived;
}
