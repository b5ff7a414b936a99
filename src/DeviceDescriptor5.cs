/*
 * Groups an evidence set, a read-only list of sensor keys, a label and a sequence summary.
 */
using System.Collections.Generic;

internal sealed class DeviceDescriptor5
{
    private readonly EvidenceSet evidence;

    private readonly IReadOnlyList<SensorKey> keys;

    private readonly string label;

    private readonly SequenceSummary summary;
}
