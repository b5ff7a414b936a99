/*
 * Names the phases a tuning run can be in, from baseline and seed checks through search,
 * refinement and the validation stages, and holds a profile of run limits (iterations, core names,
 * a score range, thresholds, an objective, an attempt cap, a tolerance) that are fixed once
 * constructed.
 */
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Profiles;

internal enum TuningPhase
{
    Legacy,
    BaselineSanity,
    SeedApply,
    GlobalSanity,
    SeedSweep,
    Search,
    Refinement,
    CoreValidation,
    FinalVectorValidation,
    RangeFloorValidation,
    PartialVectorValidation,
    SchedulerValidation,
    PostLoadTransition,
    MemoryValidation,
    Probation,
    VectorScreening,
    FaultIsolation,
    InteractionValidation,
    NumericRefinement,
    GroupInteractionRefinement,
    SubgroupDeepening
}

internal sealed class OptimizationProfile2
{
    private readonly int iterations;
    private readonly IReadOnlyList<string> coreNames;
    private readonly double minimumScore;
    private readonly double maximumScore;
    private readonly ThresholdSettings thresholds;
    private readonly AmdOptimizationObjective objective;
    private readonly int maximumAttempts;
    private readonly double tolerance;
}
