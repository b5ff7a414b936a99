/*
 * The result of one SMU command, made up of three verification reports, a comparison outcome, a
 * probe status and reason, a session id, an error code, the raw response, an attempt count and the
 * command value. Flags record each stage: support, driver load, mailbox availability, send,
 * response, timeout, success, verification and restore. Only Status and Reason are exposed, both
 * init-only.
 */
using App.Views;
using LibreHardwareMonitor.PawnIo;
using System;

internal sealed class RyzenSmuCommandResult2
{
    private readonly HardwareVerificationReport primaryReport;
    private readonly HardwareVerificationReport secondaryReport;
    private readonly HardwareVerificationReport tertiaryReport;
    private readonly ComparisonOutcome? comparison;
    private readonly StatusProbeResult status;
    private readonly string reason;
    private readonly Guid? sessionId;
    private readonly int? errorCode;
    private readonly uint? rawResponse;
    private readonly bool isSupported;
    private readonly bool isDriverLoaded;
    private readonly bool isMailboxAvailable;
    private readonly bool isCommandSent;
    private readonly bool isResponseReceived;
    private readonly bool isTimedOut;
    private readonly bool isSucceeded;
    private readonly bool isVerified;
    private readonly bool isRestored;
    private readonly string detail;
    private readonly RyzenSmuCommandStatus? commandStatus;
    private readonly RyzenSmuResponseStatus? responseStatus;
    private readonly int? attempts;
    private readonly uint command;
    public StatusProbeResult Status { get; init; }
    public string Reason { get; init; }
}
