/// <summary>
/// Enumerates boot states; Unknown is value zero and so the default.
/// </summary>
internal enum BootState
{
    Unknown,
    SameBoot,
    ProcessRestart,
    NewBoot,
    ResumeUncertain,
}
