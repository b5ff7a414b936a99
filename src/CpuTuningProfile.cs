/*
 * Describes a saved CPU tuning profile. It records the processor it targets (name, family, model,
 * stepping, package, SMU version and topology), the control values and curve optimizer offsets
 * alongside their BIOS counterparts, and the validation evidence behind them. Every property is
 * init-only, so a profile is fixed once it is built or read.
 */
using System;
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Profiles;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class CpuTuningProfile
{
    [SerializedName(Mode = SerializationMode.WhenWritingDefault)]
    public int Version { get; init; }
    public string Name { get; init; }
    public DateTime CreatedUtc { get; init; }
    public string CpuName { get; init; }
    public int? Family { get; init; }
    public int? Model { get; init; }
    public int? Stepping { get; init; }
    public int? PackageType { get; init; }
    public bool IsX3D { get; init; }
    public uint? SmuVersion { get; init; }
    public CpuFamily CodeName { get; init; }
    public ProcessorGeneration ProtocolGroup { get; init; }
    public CoreTopology Topology { get; init; }
    /// <summary>
    /// Controls and BiosDesired share the same shape, mapping each control to an integer. The two
    /// string-keyed curve optimizer maps below likewise share one shape.
    /// </summary>
    public Dictionary<AmdPboControl, int> Controls { get; init; }
    public Dictionary<AmdPboControl, int> BiosDesired { get; init; }
    public Dictionary<string, int> CurveOptimizer { get; init; }
    public Dictionary<string, int> BiosCurveOptimizer { get; init; }
    public CollectionItem CurveShaper { get; init; }
    [FieldOptions]
    public IDictionary<string, CollectionItem> ExtensionData { get; init; }
    public AmdWindowsValidationScope ValidationScope { get; init; }
    public DateTime? ValidatedUtc { get; init; }
    public PowerPlanSnapshot Environment { get; init; }
    public string Confidence { get; init; }
    public AmdTuningProfileSource Source { get; init; }
    /// <summary>
    /// Nullable, unlike Source, so a profile can carry no second source.
    /// </summary>
    public AmdTuningProfileSource? OriginalSource { get; init; }
    public IReadOnlyList<AmdPboControl> QualifiedControls { get; init; }
    public bool ApplyAtStartupOptIn { get; init; }
    public bool SyntheticEvidence { get; init; }
    public Guid? AutoCoSessionId { get; init; }
    public string WorkloadSignature { get; init; }
    public IReadOnlyList<int> TunedCoreIndices { get; init; }
    public bool? CombinedValidated { get; init; }
    public BenchmarkSummary2 FinalValidationEvidence { get; init; }
}
