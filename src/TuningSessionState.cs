/*
 * Snapshot of one CPU tuning session: progress across cores, comparison results, any failed core,
 * the outcome, curve optimizer offsets, the validation scope, and the profile and where it is
 * stored. Every field is readonly and the settable public properties are init-only, so a changed state
 * means building a new instance.
 */
using System;
using System.Collections.Generic;
using App.Views;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Profiles;

internal sealed class TuningSessionState
{
    private readonly string id;
    private readonly RestoreState restoreState;
    private readonly string message;
    /// <summary>
    /// Has three states, so null leaves support undetermined, which is distinct from a known false.
    /// </summary>
    private readonly bool? isSupported;
    private readonly bool isRunning;
    private readonly bool isPaused;
    private readonly int currentCore;
    private readonly int completedCores;
    private readonly int totalCores;
    private readonly double progress;
    private readonly IReadOnlyList<ComparisonResult> comparisons;
    private readonly int? failedCore;
    private readonly bool hasFailure;
    private readonly bool isComplete;
    private readonly Guid sessionId;
    private readonly ValidationOutcome outcome;
    /// <summary>
    /// Keyed by string with one integer per key, the same shape as CpuTuningProfile.CurveOptimizer.
    /// </summary>
    private readonly IReadOnlyDictionary<string, int> curveOptimizer;
    private readonly AmdWindowsValidationScope validationScope;
    private readonly string workloadSignature;
    private readonly bool isSynthetic;
    private readonly CpuTuningProfile profile;
    private readonly string profilePath;
    private readonly string statusText;
    private readonly ApplyStage applyStage;
    private readonly bool firstFlag;
    private readonly bool secondFlag;
    private readonly bool thirdFlag;
    private readonly SessionStoreKind storeKind;
    private readonly string storePath;
    private readonly bool isPersisted;

    public CandidateWorkflowState State { get; init; }
    public IReadOnlyList<SettingRecommendation> Cores { get; init; }
    public IReadOnlyList<PboSettingRow> Controls { get; init; } = Array.Empty<PboSettingRow>();
    public ReadbackPath.Backend Backend { get; init; }
    public ClockOffsets Gfx { get; init; } = new ClockOffsets();
    public int CurrentClockOffset { get; init; }

    public bool CanSaveCo => this.isComplete && !this.hasFailure && this.curveOptimizer is { Count: > 0 };
    public bool IsTemporary => !this.isPersisted && this.curveOptimizer is { Count: > 0 };
    public bool IsPersistedA1Profile => this.isPersisted;
    public AmdWindowsValidationScope Details => this.validationScope;
    public bool IsPersistenceRecoveryRequired => this.restoreState != RestoreState.NotNeeded;
}
