using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A choice of cores for a process rule. The presets offered depend on whether the processor mixes
/// performance and efficiency cores; Custom keeps the cores the user picked.
/// </summary>
public sealed class AffinityPresetOption
{
    public static readonly AffinityPresetOption AllCores = new AffinityPresetOption("All cores", core => true);
    public static readonly AffinityPresetOption OneThreadPerCore = new AffinityPresetOption("One thread per core", core => core.Thread == 0);
    public static readonly AffinityPresetOption PerformanceCores = new AffinityPresetOption("Performance cores", core => !core.IsECore);
    public static readonly AffinityPresetOption EfficiencyCores = new AffinityPresetOption("Efficiency cores", core => core.IsECore);
    public static readonly AffinityPresetOption Custom = new AffinityPresetOption("Custom", null);

    private readonly Func<AffinityCore, bool> selects;

    private AffinityPresetOption(string name, Func<AffinityCore, bool> selects)
    {
        Name = name;
        this.selects = selects;
    }

    public string Name { get; }

    public static IEnumerable<AffinityPresetOption> ForTopology(bool hasHybridCores) => hasHybridCores
        ? new[] { AllCores, PerformanceCores, EfficiencyCores, OneThreadPerCore }
        : new[] { AllCores, OneThreadPerCore };

    public static IEnumerable<AffinityCore> SelectCores(AffinityPresetOption preset, IEnumerable<AffinityCore> cores) =>
        preset.selects == null ? cores.Where(core => core.IsSelected) : cores.Where(preset.selects);

    public override string ToString() => Name;
}
