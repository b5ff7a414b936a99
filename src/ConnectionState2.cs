/*
 * Holds the state of one worker-driven connection: settings, retry and error details, a worker
 * thread and session, and bounded resource and event queues, each with its own lock object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

internal sealed partial class ConnectionState2 : IDisposable
{
	public static readonly int DefaultWorkers;

	public static readonly int MaxWorkers;

	private static readonly bool featureEnabled;

	private static readonly bool legacyMode;

	private ILogSink logger;

	private ProgressHandler progressHandler;

	private ConnectionState state;

	private readonly object stateLock;

	private NetworkSettings settings;

	private readonly object settingsLock;

	/// <summary>
	/// Volatile, so another thread reads the latest value of these flags without taking a lock.
	/// </summary>
	private volatile bool isRunning;

	private volatile bool isStopping;

	private bool isDisposed;

	public void Dispose()
	{
		if (isDisposed)
		{
			return;
		}
		isDisposed = true;
		isStopping = true;
		isRunning = false;
	}

	private string lastError;

	private int retryCount;

	private long lastActivityTicks;

	private Thread workerThread;

	private IResourceSession session;

	private int activeWorkers;

	private readonly object resourceLock;

	private readonly uint maxResourceQueue;

	private Queue<ResourceBase2> resourceQueue;

	private readonly object eventLock;

	private readonly uint maxEventQueue;

	private Queue<EventBase> eventQueue;

	/// <summary>
	/// An AutoResetEvent lets one waiting thread through per Set, then resets itself.
	/// </summary>
	private AutoResetEvent signal;

	private CancelSignal cancelSignal;

	public ConnectionState State => state;
}
