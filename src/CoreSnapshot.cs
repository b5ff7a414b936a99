/*
 * Associates a logical core mapping with an optional fixed list of sensor keys.
 */
using System.Collections.Generic;

internal sealed class CoreSnapshot
{
    private readonly IReadOnlyList<SensorKey>? _sensors;

    public LogicalCoreMapping Core { get; init; }
}
