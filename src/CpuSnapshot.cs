/*
 * A CPU snapshot: a list of hardware profiles plus readonly fields for times, core ids, processes
 * and a share base URL.
 */
using System;
using System.Collections.Generic;

internal sealed class CpuSnapshot
{
    /// <summary>
    /// Cores is init-only and defaults to an empty array, not null. It is separate from the _cores
    /// field below.
    /// </summary>
    public IReadOnlyList<HardwareProfile> Cores { get; init; } = Array.Empty<HardwareProfile>();

    private readonly DateTimeOffset _snapshotAt;
    private readonly TimeSpan _periodDuration;
    private readonly double? _webGlHours;
    private readonly Guid? _selectedCoreId;
    private readonly Guid? _primaryCoreId;
    private readonly bool? _includeMachineNameForCurrent;
    private readonly IReadOnlyList<CoreSource> _currentProcesses;
    private readonly IReadOnlyList<HardwareProfile> _cores;
    private readonly string _shareBaseUrl;
    private readonly TopologyProvider _gpu;
}
