/// <summary>
/// Two enums: processor generation groups with Unknown as the zero default, and enabled, disabled
/// or hidden visibility.
/// </summary>
internal enum ProcessorGeneration
{
    Unknown = 0,
    Am4V2 = 1,
    Am5V1 = 2,
    Fp6Am4 = 3,
    Ft6Fp7Fp8 = 4
}

internal enum VisibilityState
{
    Enabled = 0,
    Disabled = 1,
    Hidden = 2
}
