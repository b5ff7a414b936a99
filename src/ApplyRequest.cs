/// <summary>
/// Carries a probe snapshot, sectioned list, firmware validity record, display name and an
/// init-only executable path.
/// </summary>
internal sealed class ApplyRequest
{
    private readonly ProbeSnapshot _probe;
    private readonly SectionedList _sections;
    private readonly FirmwareValidityRecord _validity;
    private readonly string _displayName;

    public string ExecutablePath { get; init; }
}
