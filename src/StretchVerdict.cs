/// <summary>
/// Four verdicts on clock stretching, including not applicable and insufficient evidence.
/// </summary>
internal enum StretchVerdict
{
    NotApplicable,
    NoStretch,
    ClockStretchSuspected,
    EvidenceInsufficient
}
