/*
 * Holds a log sink and a name provider, plus a nested state class for one session. That state
 * keeps a RyzenSmu handle, a core count and mask, table bytes and address, a stopwatch, and flags
 * and counters for failures, retries and power samples.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using App.Views;
using LibreHardwareMonitor.PawnIo;

internal sealed class RyzenSmuSession
{
    private readonly LogSink _log;
    private readonly Func<string> _nameProvider;

    private sealed class SmuSessionState
    {
        private readonly RyzenSmu _smu;
        private readonly uint _coreCount;
        private readonly ulong _coresMask;
        private RefreshMode _refreshMode;
        /// <summary>
        /// A HashSet, so each OperationResult is held once however often it is added.
        /// </summary>
        private readonly HashSet<OperationResult> _reportedResults;
        /// <summary>
        /// The only non-private field here; it is null until a value is assigned.
        /// </summary>
        internal TimingConfig.VersionInfo? Version;
        private byte[] _tableBytes;
        private long _lastUpdateTicks;
        private ulong _tableAddress;
        private int _failureCount;
        private bool _initialized;
        private readonly Stopwatch _stopwatch;
        private double? _lastPower;
        private bool _tableReadable;
        private bool _tableStale;
        private bool _backoffActive;
        private bool _transferBusy;
        private bool _settled;
        private bool _attempted;
        private bool _faulted;
        private string _lastError;
        private int _retryCount;
        /// <summary>
        /// The nullable first and last ticks and counters stay null until set.
        /// </summary>
        private long? _firstSampleTicks;
        private long? _lastSampleTicks;
        private ulong? _firstCounter;
        private ulong? _lastCounter;
        private double? _averagePower;
        private string _status;
    }
}
