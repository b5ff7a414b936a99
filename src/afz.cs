public enum afz
{
    Idle,
    Unconfigured,
    CustomSetup,
    ReadyToStart,
    Running,
    PausedResumable,
    AcceptedApplied,
}
