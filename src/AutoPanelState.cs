public enum AutoPanelState
{
    Idle,
    Unconfigured,
    CustomSetup,
    ReadyToStart,
    Running,
    PausedResumable,
    AcceptedApplied,
}
