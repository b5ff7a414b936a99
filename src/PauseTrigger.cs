/// <summary>
/// Three enums: conditions that can pause work, such as background CPU load, focus loss or battery
/// saver; the stages of an action through dispatch, process run and verification; and app-or-game
/// target kinds.
/// </summary>
[Arguments(typeof(ReflectionSafeSettings))]
internal enum PauseTrigger
{
    HighBackgroundCpu,
    FocusLost,
    DisplayChanged,
    DebuggerAttached,
    RemoteSession,
    OnBattery,
    BatterySaver,
    CollectionIssue
}

internal enum ActionStage
{
    IntentRecorded,
    Dispatched,
    Verified,
    NotVerified,
    CommitUncertain,
    DispatchStarting,
    ProcessStarted,
    ProcessCompleted,
    VerificationStarted
}

internal enum TargetKind
{
    App,
    Game
}
