/*
 * Records one recovery tied to a tuning session. It holds the UTC recovery time, the session id,
 * and the boot identities before and after. It also holds the stability status, classification and
 * causality text, the session details and a count of hardware writes. Every member is set through
 * an init accessor at creation and cannot change after that.
 */
using App.Views;

internal sealed class RecoveryRecord2
{
    private readonly System.DateTime _RecoveredUtc;
    private readonly System.Guid _SessionId;
    /// <summary>
    /// The previous and current boot identities are kept side by side, so both can be read from one
    /// record.
    /// </summary>
    private readonly string _PreviousBootIdentity;
    private readonly string _CurrentBootIdentity;
    private readonly StabilityStatusKind _Status;
    private readonly string _Classification;
    private readonly string _Causality;
    private readonly TuningSessionInfo _Session;
    private readonly int _HardwareWrites;

    public System.DateTime RecoveredUtc { get => this._RecoveredUtc; init => this._RecoveredUtc = value; }

    public System.Guid SessionId { get => this._SessionId; init => this._SessionId = value; }

    public string PreviousBootIdentity { get => this._PreviousBootIdentity; init => this._PreviousBootIdentity = value; }

    public string CurrentBootIdentity { get => this._CurrentBootIdentity; init => this._CurrentBootIdentity = value; }

    public StabilityStatusKind Status { get => this._Status; init => this._Status = value; }

    public string Classification { get => this._Classification; init => this._Classification = value; }

    public string Causality { get => this._Causality; init => this._Causality = value; }

    public TuningSessionInfo Session { get => this._Session; init => this._Session = value; }

    /// <summary>
    /// This is a plain int, so a record that never sets it reads as zero writes.
    /// </summary>
    public int HardwareWrites { get => this._HardwareWrites; init => this._HardwareWrites = value; }
}
