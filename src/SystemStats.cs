/// <summary>
/// Holds one status sample: a success flag, ping, bytes sent and received, and a sync flag,
/// serialized under the short keys SUC, PING, SEND, RECT and SY.
/// </summary>
internal sealed class SystemStats
{
    private bool succeeded;
    private double ping;
    private long bytesSent;
    private long bytesReceived;
    private bool synchronized;

    [SerializedName("SUC")]
    public bool Succeeded { get => succeeded; set => succeeded = value; }
    [SerializedName("PING")]
    public double Ping { get => ping; set => ping = value; }
    [SerializedName("SEND")]
    public long BytesSent { get => bytesSent; set => bytesSent = value; }
    [SerializedName("RECT")]
    public long BytesReceived { get => bytesReceived; set => bytesReceived = value; }
    [SerializedName("SY")]
    public bool Synchronized { get => synchronized; set => synchronized = value; }
}
