/*
 * Record of one run that keeps the processor, model and SMU generation, the parameter and control
 * involved, requested and effective settings, original value, range, provenance, capability and
 * progress flags, diagnostics, texts, outcome, candidate and recovery data. Every field is
 * readonly and State is init-only, so no member can be reassigned after construction.
 */
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class RunSnapshot
{
    private readonly ProcessorGeneration m_generation;
    private readonly CpuModel m_cpu_model;
    private readonly SmuGeneration m_smu_generation;
    private readonly TuningParameter2 m_parameter;
    private readonly string m_parameter_label;
    private readonly AmdPboControl m_control;
    /// <summary>
    /// Requested and effective mode and value are kept as separate pairs, so a snapshot can show a
    /// request that differed from what took effect.
    /// </summary>
    private readonly ExecutionMode m_requested_mode;
    /// <summary>
    /// Nullable, so a run can carry no requested value.
    /// </summary>
    private readonly uint? m_requested_value;
    private readonly ExecutionMode m_effective_mode;
    private readonly uint? m_effective_value;
    /// <summary>
    /// Also nullable, allowing a snapshot with no recorded original value.
    /// </summary>
    private readonly uint? m_original_value;
    private readonly RunWindow m_window;
    private readonly RunMetrics m_metrics;
    private readonly string m_range_label;
    private readonly UintRange m_range;
    private readonly App.Views.ProvenanceKind m_provenance;
    private readonly uint? m_provenance_value;
    private readonly bool m_flag_supported;
    private readonly bool m_flag_readable;
    private readonly bool m_flag_writable;
    private readonly bool m_flag_verified;
    private readonly bool m_flag_persistent;
    private readonly string m_status_text;
    private readonly bool m_flag_applied;
    private readonly bool m_flag_restored;
    private readonly bool m_flag_interrupted;
    private readonly bool m_flag_completed;
    private readonly RunDiagnostics m_diagnostics;
    private readonly string m_message;
    private readonly string m_detail;
    private readonly string m_reason;
    private readonly string m_hint;
    private readonly RunOutcome m_outcome;
    private readonly PboCandidate m_candidate;
    private readonly RunRecovery m_recovery;
    private readonly IReadOnlyList<CpuModel> m_supported_models;
    private readonly IReadOnlyList<string> m_warnings;
    private readonly IReadOnlyList<string> m_notes;
    private readonly string m_summary;
    private readonly bool m_flag_logged;
    private readonly bool m_flag_exported;
    private readonly string m_source;

    /// <summary>
    /// State is the only public member and can be assigned only in an object initializer.
    /// </summary>
    public RunState State { get; init; }
}
