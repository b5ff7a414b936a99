using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Profiles;

internal static class AmdWindowsValidation
{
    public static bool IsValid(AmdWindowsValidationScope scope) =>
        scope is AmdWindowsValidationScope.WindowsRuntimeValidated or AmdWindowsValidationScope.WindowsConservativeValidated;
}
