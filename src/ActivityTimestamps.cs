/*
 * Keeps the start and end times in two forms, as DateTime values and as Unix millisecond counts,
 * and the DateTime setters refresh the counts.
 */
using System;

[Serializable]
public sealed partial class ActivityTimestamps
{
    private DateTime? start;
    private DateTime? end;

    [IgnoreOnSend]
    public DateTime? Start
    {
        get
        {
            return this.start;
        }
        set
        {
            this.start = value;
            this.StartUnix = value != null ? this.ToUnixMilliseconds(value.Value) : null;
        }
    }

    [IgnoreOnSend]
    public DateTime? End
    {
        get
        {
            return this.end;
        }
        set
        {
            this.end = value;
            this.EndUnix = value != null ? this.ToUnixMilliseconds(value.Value) : null;
        }
    }

    /// <summary>
    /// Setting StartUnix or EndUnix directly does not change Start or End.
    /// </summary>
    [SerializedName("start", MemberSerialization = AccessLevel.Ignore)]
    public ulong? StartUnix { get; set; }

    [SerializedName("end", MemberSerialization = AccessLevel.Ignore)]
    public ulong? EndUnix { get; set; }

    /// <summary>
    /// ToUniversalTime treats an Unspecified kind as local time. For example, a UTC time one second
    /// after the Unix epoch gives 1000.
    /// </summary>
    private ulong ToUnixMilliseconds(DateTime date) => (ulong)new DateTimeOffset(date.ToUniversalTime()).ToUnixTimeMilliseconds();
}
