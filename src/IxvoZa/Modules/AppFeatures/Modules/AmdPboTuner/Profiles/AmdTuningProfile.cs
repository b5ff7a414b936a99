/*
 * Names the tuning goals and where a tuning profile came from.
 */
namespace IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Profiles;

internal enum AmdOptimizationObjective
{
    Performance,
    Efficiency
}

internal enum AmdTuningProfileSource
{
    Manual,
    AutoTuned,
    Imported
}
