/*
 * Holds the static state of a queued logger and the shape of each entry it keeps. The state is a
 * lock object, a log directory and file path, a concurrent queue of entries, two per-async-flow
 * flags, pending and flushing counters, a writer and an enabled switch.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

public sealed class AsyncLogger
{
    private static readonly object syncRoot;
    private static readonly string logDirectory;
    private static readonly ConcurrentQueue<LogEntry> queue;
    /// <summary>
    /// AsyncLocal gives each async flow its own value, so setting a flag in one flow leaves the
    /// others unchanged.
    /// </summary>
    private static readonly AsyncLocal<bool> suppressLogging;
    private static readonly AsyncLocal<bool> insideScope;
    private static readonly string logFilePath;
    private static int pendingCount;
    private static int flushing;
    private static readonly LogWriter2 writer;
    private static readonly bool isEnabled;

    private sealed class LogEntry
    {
        private string level;
        private string category;
        private string source;
        private string caller;
        private string file;
        private string thread;
        private DateTimeOffset timestamp;
        private string details;

        public string Message { get; set; }
    }
}
