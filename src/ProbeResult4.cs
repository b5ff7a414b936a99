/*
 * Captures the outcome of one tuning probe: its identifier, five snapshots of the setting, default
 * and range limits, capability and step flags, device details and elapsed ticks. Only Source and
 * States are exposed, and both are set once, at initialization.
 */
using System.Collections.Generic;
using App.Views;

internal sealed class ProbeResult4
{
    private readonly uint _probeId;
    /// <summary>
    /// The five snapshots record the setting at each step: before the probe, as requested, as
    /// applied, as read back and after restore.
    /// </summary>
    private readonly TuningSnapshot _baselineSnapshot;
    private readonly TuningSnapshot _requestedSnapshot;
    private readonly TuningSnapshot _appliedSnapshot;
    private readonly TuningSnapshot _readbackSnapshot;
    private readonly TuningSnapshot _restoredSnapshot;
    private readonly LimitConfig _defaultLimits;
    private readonly LimitConfig _minimumLimits;
    private readonly LimitConfig _maximumLimits;
    private readonly RefreshMode _refreshMode;
    private readonly LiveSourceKind _liveSource;
    /// <summary>
    /// The flags follow the same steps, from support through restore. Each flag is stored
    /// separately rather than derived from the others.
    /// </summary>
    private readonly bool _isSupported;
    private readonly bool _isReadable;
    private readonly bool _isWritable;
    private readonly bool _isApplied;
    private readonly bool _isVerified;
    private readonly bool _isRestored;
    private readonly string? _deviceName;
    private readonly string? _driverVersion;
    private readonly string? _detail;
    private readonly ulong _elapsedTicks;

    public string? Source { get; init; }

    public IReadOnlyCollection<OperationResult>? States { get; init; }
}
