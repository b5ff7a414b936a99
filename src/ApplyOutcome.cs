/// <summary>
/// Lists the possible results of an apply attempt, running from transport rejection through
/// readback checks to cancellation and error.
/// </summary>
internal enum ApplyOutcome
{
    TransportRejected,
    AcceptedButReadbackUnavailable,
    AcceptedButLimitUnchanged,
    AcceptedAndLimitReadbackObserved,
    TelemetryInsufficient,
    IdentityChanged,
    Cancelled,
    Error,
}
