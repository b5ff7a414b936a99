/*
 * Result of one stability run on a target core. It holds the session and its timing, the workload
 * outcome and telemetry, hardware error events, calculation checks, and the validation profile and
 * scope it ran under. Every property is init-only, so a result cannot change once it is built.
 */
using System;
using System.Collections.Generic;
using App.Views;

internal sealed class CoreStatus
{
    public StressTestResult WorkloadPerformance { get; init; }

    public Guid SessionId { get; init; }

    /// <summary>
    /// Both times are DateTime values whose names mark them as UTC, so the run's duration is
    /// FinishedUtc minus StartedUtc.
    /// </summary>
    public DateTime StartedUtc { get; init; }

    public DateTime FinishedUtc { get; init; }

    public ThreadAssignment Target { get; init; }

    public StabilityStatusKind Status { get; init; }

    public int WorkerCount { get; init; }

    public string? Failure { get; init; }

    public SamplingSummary Telemetry { get; init; }

    public IReadOnlyList<ProcessorErrorRecord>? WheaEvents { get; init; }

    /// <summary>
    /// The availability flag is separate from WheaEvents, so a run where monitoring could not start
    /// can be told apart from one where no events were recorded.
    /// </summary>
    public bool WheaMonitoringAvailable { get; init; }

    public string? WheaMonitoringFailure { get; init; }

    public string? WorkloadStage { get; init; }

    public string? FirstFailingStage { get; init; }

    public long CalculationBlocksCompleted { get; init; }

    public int CalculationErrorCount { get; init; }

    public WorkerBlockMismatch FirstCalculationMismatch { get; init; }

    public LogicalCoreMapping TargetCoreEvidence { get; init; }

    public IReadOnlyList<CoreIdentity>? TargetedLogicalProcessors { get; init; }

    public Guid? ProfileSessionId { get; init; }

    public string? ValidationProfile { get; init; }

    public string? ValidationEnvironment { get; init; }

    public string? ValidationScope { get; init; }

    public int? AppliedCurveOptimizer { get; init; }

    public int TransitionCount { get; init; }

    public int LoadPhaseCount { get; init; }

    public int IdlePhaseCount { get; init; }
}
