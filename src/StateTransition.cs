/*
 * Records the outcome of one tuning command in read-only fields. These cover whether the command
 * was attempted and succeeded, whether a read-back matched and was verified, the transport, native
 * and response statuses, the previous and current tune records, and whether a rollback happened.
 */
using Shared = App.Views;
using LibreHardwareMonitor.PawnIo;

internal sealed class StateTransition
{
    private readonly uint? _requestedArgument;
    private readonly bool _commandAttempted;
    private readonly bool _commandSucceeded;
    private readonly bool _readBackMatched;
    private readonly bool _isVerified;
    private readonly bool _rebootRequired;
    private readonly RyzenSmuCommandStatus? _transportStatus;
    private readonly int? _nativeStatus;
    private readonly uint _returnedSize;
    private readonly RyzenSmuResponseStatus? _smuStatus;
    private readonly IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol.AmdPboControl _control;
    private readonly uint? _responseArgument;
    private readonly ApplyOutcome? _outcome;
    private readonly PboTuneRecord _previousRecord;
    private readonly PboTuneRecord _currentRecord;
    private readonly bool _rolledBack;

    /// <summary>
    /// Status, Reason, Before and After are init-only, so they are fixed once the object
    /// initializer finishes.
    /// </summary>
    public Shared.StatusProbeResult Status { get; init; }

    public string Reason { get; init; }

    public ProbeResult4 Before { get; init; }

    public ProbeResult4 After { get; init; }
}
