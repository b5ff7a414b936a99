internal enum AutoTuneBlockReason
{
    Disabled = 0,
    SnapshotInvalid = 1,
    EmergencyDisabled = 2,
    CircuitOpen = 3,
    BootIdentityUnavailable = 4,
    BootContinuityUnverified = 5,
    PlanChanged = 6,
    AlreadyInProgress = 7,
    AlreadyHandledThisBoot = 8,
    Suppressed = 9,
    Applied = 10,
    PartiallyApplied = 11,
    Rejected = 12,
    Ambiguous = 13,
    Failed = 14
}
