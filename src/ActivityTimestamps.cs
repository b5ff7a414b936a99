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
            ulong start;
            if (value != null)
            {
                DateTime valueOrDefault = value.GetValueOrDefault();
                start = this.ToUnixMilliseconds(valueOrDefault);
            }
            else
            {
                start = 0UL;
            }
            this.StartUnix = value != null ? new ulong?(start) : null;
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
            ulong end;
            if (value != null)
            {
                DateTime valueOrDefault = value.GetValueOrDefault();
                end = this.ToUnixMilliseconds(valueOrDefault);
            }
            else
            {
                end = 0UL;
            }
            this.EndUnix = value != null ? new ulong?(end) : null;
        }
    }

    [SerializedName("start", MemberSerialization = AccessLevel.Ignore)]
    public ulong? StartUnix { get; set; }

    [SerializedName("end", MemberSerialization = AccessLevel.Ignore)]
    public ulong? EndUnix { get; set; }

    private ulong ToUnixMilliseconds(DateTime date) => (ulong)new DateTimeOffset(date.ToUniversalTime()).ToUnixTimeMilliseconds();
}
