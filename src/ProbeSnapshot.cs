/*
 * Readonly snapshot of a CPU probe: vendor, counts, capability flags, model, family, generation,
 * SMU data, sensors, run snapshots and the probe result. Counts and stepping are nullable ints, so
 * an unknown value stays null instead of zero. Only CpuName and State are public, and both are
 * init-only.
 */
using System.Collections.Generic;
using App.Views;

internal sealed class ProbeSnapshot
{
    private readonly int version;
    private readonly string vendor;
    private readonly int? coreCount;
    private readonly int? threadCount;
    private readonly int? dieCount;
    private readonly int? complexCount;
    private readonly bool supported;
    private readonly bool elevated;
    private readonly bool virtualized;
    private readonly bool mobile;
    private readonly bool verified;
    private readonly CpuModel cpuModel;
    private readonly SmuGeneration smuGeneration;
    private readonly bool smuAvailable;
    private readonly bool overclockable;
    private readonly CpuFamily cpuFamily;
    private readonly ProcessorGeneration processorGeneration;
    private readonly int? stepping;
    private readonly string codeName;
    private readonly SensorSettings sensorSettings;
    /// <summary>
    /// Exposed as IReadOnlyList, so holders of this field cannot add or remove run snapshots
    /// through it.
    /// </summary>
    private readonly IReadOnlyList<RunSnapshot> runSnapshots;
    private readonly ProbeResult probeResult;
    private readonly TopologyFilter topologyFilter;

    public string CpuName { get; init; }

    public FeatureState State { get; init; }
}
