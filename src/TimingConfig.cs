/*
 * Timeout and interval pair with static defaults, plus nested structs for a three-part version and
 * a sample of two counters with an elapsed time.
 */
using System;

internal sealed class TimingConfig
{
    public static readonly TimeSpan DefaultTimeout;
    public static readonly TimeSpan DefaultInterval;
    private readonly TimeSpan _timeout;
    private readonly TimeSpan _interval;

    internal readonly struct VersionInfo
    {
        private readonly ulong _major;
        private readonly ulong _minor;
        private readonly ulong _build;
    }

    private readonly struct Sample
    {
        private readonly ulong _first;
        private readonly ulong _second;
        private readonly TimeSpan _elapsed;
    }
}
