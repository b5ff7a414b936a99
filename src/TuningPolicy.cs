/*
 * Immutable snapshot of a CPU tuning policy. It holds versions, creation time, an explicit opt-in
 * flag, CPU identity and topology, and integer values for controls and the curve optimizer.
 */
using System;
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class TuningPolicy
{
	public int Version { get; init; }
	public string PolicyVersion { get; init; }
	/// <summary>
	/// UTC by name only; DateTime itself does not enforce the kind.
	/// </summary>
	public DateTime CreatedUtc { get; init; }
	public bool ExplicitUserOptIn { get; init; }
	public string ProfileName { get; init; }
	public string CpuName { get; init; }
	/// <summary>
	/// Family, model, stepping and package type are nullable, so null means the value was not
	/// recorded.
	/// </summary>
	public int? Family { get; init; }
	public int? Model { get; init; }
	public int? Stepping { get; init; }
	public int? PackageType { get; init; }
	public CpuFamily CodeName { get; init; }
	public ProcessorGeneration ProtocolGroup { get; init; }
	public uint? SmuVersion { get; init; }
	public CoreTopology Topology { get; init; }
	/// <summary>
	/// Nullable map from each control to its integer value. QualifiedControls is kept as a separate
	/// list.
	/// </summary>
	public Dictionary<AmdPboControl, int>? Controls { get; init; }
	public Dictionary<string, int> CurveOptimizer { get; init; }
	public IReadOnlyList<AmdPboControl> QualifiedControls { get; init; }
}
