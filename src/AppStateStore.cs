/*
 * Holds app-wide static state: version, directory and session uptime, which any code can read but
 * only this class sets. It also carries events that announce state changes with an ApplyResult and
 * that request shutdown.
 */
using System;

internal sealed class AppStateStore
{
    private static MetadataCache _metadataCache;
    private static MetadataCache _secondaryCache;
    private static OptionalLength _length;
    public static OptionalCount Current;

    public static string AppVersion { get; private set; }

    public static string AppDirectory { get; private set; }

    public static TimeSpan SessionUptime { get; private set; }

    public static event StateChangedHandler StateChanged;

    public static event ShutdownHandler ShutdownRequested;

    public delegate void StateChangedHandler(ApplyResult result);

    public delegate void ShutdownHandler();
}
