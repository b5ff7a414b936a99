/*
 * Stores the full state of one stability tuning session as a flat record. It covers identity and
 * configuration, baselines, the current phase, core, candidate and search bounds, the tried,
 * known-good and applied vectors, restore and resume bookkeeping, and final results. Version,
 * SessionId, Configuration, FinalBaselineByCore and CpuKey are init-only and fixed once the object
 * is initialized, while every other member has a public setter. Most collections are nullable and
 * start null, but Configuration, FinalBaselineByCore, CpuKey and VerifiedComputationFailureVectors
 * start non-null.
 */
using System;
using System.Collections.Generic;

internal sealed class StabilityTuningSession
{
    /// <summary>
    /// Only the value 3 counts as a supported schema, as IsSchemaSupported below shows.
    /// </summary>
    public int Version { get; init; }
    public Guid SessionId { get; init; }
    public CurveOptimizerPlan Configuration { get; init; } = new();
    public string? ConditionsFingerprint { get; set; }
    public Dictionary<int, BenchmarkSummary2> FinalBaselineByCore { get; init; } = new();
    public string? BootIdentity { get; set; }
    public string CpuKey { get; init; } = string.Empty;
    /// <summary>
    /// Unlike the nullable vector dictionaries below, this starts as an empty list rather than
    /// null.
    /// </summary>
    public List<Dictionary<string, int>> VerifiedComputationFailureVectors { get; set; } = new();
    public Dictionary<string, List<ControlResult>>? OriginalPerformanceReferences { get; set; }
    public Dictionary<string, List<ControlResult>>? BestPerformanceReferences { get; set; }
    public AppliedVector PreSessionAppliedVector { get; set; }
    public string? PreSessionTopology { get; set; }
    public string? PrimaryFailure { get; set; }
    /// <summary>
    /// Defaults to NotNeeded until it is set to another value.
    /// </summary>
    public RestoreState RestoreStatus { get; set; } = RestoreState.NotNeeded;
    public string? RestoreFailure { get; set; }
    public int ValidationContractVersion { get; set; }
    public int ValidationSeed { get; set; }
    public List<int>? RangeFloorCores { get; set; }
    public ValidationOutcome ResultState { get; set; }
    public DateTime? ProbationStartedUtc { get; set; }
    public DateTime? ProbationDeadlineUtc { get; set; }
    public string? AlgorithmVersion { get; set; }
    public TuningPhase Phase { get; set; }
    public CandidateWorkflowState State { get; set; }
    public string? ConfigurationHash { get; set; }
    public int TargetCore { get; set; }
    public int? Candidate { get; set; }
    public int Iteration { get; set; }
    public EvidenceSet Tier { get; set; }
    public EvidenceSet SearchTier { get; set; }
    public Dictionary<string, int>? WorkingScreenPassedVector { get; set; }
    public Dictionary<string, int>? KnownGoodVector { get; set; }
    public Dictionary<string, int>? CandidateVector { get; set; }
    public List<int>? CandidateCoreIndices { get; set; }
    public string? Stage { get; set; }
    public int? StableBound { get; set; }
    public int? UnstableBound { get; set; }
    public List<int>? CandidateParentCoreIndices { get; set; }
    public int CandidateDepth { get; set; }
    public string? CandidateRelationship { get; set; }
    public List<int>? FrozenCoreIndices { get; set; }
    public List<ComparisonResult>? InteractionFailures { get; set; }
    public int StressEvaluations { get; set; }
    public double EstimatedStressSeconds { get; set; }
    public bool Active { get; set; }
    public bool ResumeRequired { get; set; }
    public string? RecoveryClassification { get; set; }
    public DateTime UpdatedUtc { get; set; }
    public Dictionary<string, int>? PendingVector { get; set; }
    public bool RebootRequired { get; set; }
    public bool PartialStateApplied { get; set; }
    public int ResumeAttempts { get; set; }
    public Dictionary<string, int>? QualifiedBackoff { get; set; }
    public List<int>? CompletedCores { get; set; }
    public List<int>? FinalValidatedCores { get; set; }
    public bool CombinedValidated { get; set; }
    public Dictionary<string, int>? FinalVector { get; set; }
    public bool FinalVectorApplied { get; set; }
    public string? AppliedVectorFingerprint { get; set; }
    public Dictionary<string, int>? ExpectedAppliedVector { get; set; }
    public Dictionary<string, List<TuningCandidateRecord>>? QualifiedEvidence { get; set; }
    public Dictionary<int, BenchmarkSummary2>? BaselineByCore { get; set; }
    public string? AppliedVectorSource { get; set; }
    public BenchmarkSummary2 BaselinePerformance { get; set; }
    public string? WorkloadSignature { get; set; }
    public string? SessionPolicyVersion { get; set; }
    public string? Failure { get; set; }
    /// <summary>
    /// Computed from Version on each read rather than stored. Any other version reports false,
    /// including the default 0 of an object built without setting Version.
    /// </summary>
    public bool IsSchemaSupported => Version == 3;
}
