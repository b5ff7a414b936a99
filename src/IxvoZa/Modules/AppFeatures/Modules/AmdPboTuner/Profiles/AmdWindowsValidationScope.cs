/*
 * Names the validation states that a tuning profile can be in on Windows.
 */
namespace IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Profiles;

internal enum AmdWindowsValidationScope
{
    NeedsValidation,
    WindowsRuntimeValidated,
    WindowsConservativeValidated,
    Failed,
    Incomplete
}
