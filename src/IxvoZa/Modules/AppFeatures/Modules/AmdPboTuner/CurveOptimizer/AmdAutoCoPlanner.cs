/*
 * Names the presets and starting strategies used when planning automatic curve-optimizer runs.
 */
namespace IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.CurveOptimizer;

internal enum AmdAutoCoPreset
{
    Fast,
    Recommended,
    Thorough,
    Custom
}

internal enum AmdAutoCoStartStrategy
{
    Standard,
    Accelerated,
    PreviousValidated
}
