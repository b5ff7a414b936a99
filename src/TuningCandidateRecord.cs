/*
 * Records one tuning candidate as an init-only snapshot: phase, candidate number, configuration
 * hash, screening seconds, performance and stability evidence, classification and capture time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using App.Views;

internal sealed class TuningCandidateRecord
{
    public required EvidenceSet ValidationTier { get; init; }
    public required BenchmarkSummary2 SearchPerformanceEvidence { get; init; }
    public required ControlResult EscalatedStabilityEvidence { get; init; }
    public required TuningPhase Phase { get; init; }
    public required string ConfigurationHash { get; init; }
    public required int ScreeningSeconds { get; init; }
    public required int Candidate { get; init; }
    public required StabilityTestResult Classification { get; init; }
    public StabilityStatusKind? StabilityStatus { get; init; }
    public string? Reason { get ; init; }
    public required DateTime CapturedUtc { get; init; }
    /// <summary>
    /// Unlike the required ValidationTier, Tier may be omitted and then holds default(EvidenceSet);
    /// Synthetic likewise defaults to false.
    /// </summary>
    public EvidenceSet Tier { get; init; }
    public bool Synthetic { get; init; }
    public RegressionVerdict? PerformanceComparison { get; init; }
    public CpuBootProfile? Applied { get; init; }
}
