/*
 * Describes a failed power-control operation, set once at creation. It holds the reason, control
 * and detail text, the status and command id, and an optional encoded value. It also holds
 * optional Ryzen SMU command and response statuses, a backup flag and flush boundaries. Only
 * Reason and Status are exposed.
 */
using System.Collections.Generic;
using App.Views;
using LibreHardwareMonitor.PawnIo;

internal sealed class FailureInfo
{
    private readonly string _Reason;
    private readonly string _Control;
    private readonly string _Detail;
    private readonly PowerControlStatus _Status;
    private readonly uint _CommandId;
    private readonly uint? _EncodedValue;
    private readonly RyzenSmuCommandStatus? _CommandStatus;
    private readonly RyzenSmuResponseStatus? _ResponseStatus;
    private readonly bool _BackupCreated;
    private readonly IReadOnlyList<FlushBoundary> _FlushBoundaries;

    public string Reason { get => this._Reason; init => this._Reason = value; }

    public PowerControlStatus Status { get => this._Status; init => this._Status = value; }
}
