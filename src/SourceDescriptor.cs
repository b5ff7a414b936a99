/*
 * Links a device and a thermal level to a read-only list of source names.
 */
using System.Collections.Generic;
internal sealed class SourceDescriptor
{
private readonly DeviceEntry device;
private readonly ThermalLevel level;
private readonly IReadOnlyList<string> sources;
public IReadOnlyList<string> Sources { get; init; }
}
