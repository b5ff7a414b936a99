/// <summary>
/// Reports one network probe: success, ping, bytes sent and received, and a synchronized flag, each
/// tagged with a short uppercase key.
/// </summary>
internal sealed class NetworkProbeResult
{
    [SerializedName("SUC")]
    public bool Succeeded { get; set; }

    [SerializedName("PING")]
    public double Ping { get; set; }

    [SerializedName("SEND")]
    public long BytesSent { get; set; }

    [SerializedName("RECT")]
    public long BytesReceived { get; set; }

    [SerializedName("SY")]
    public bool Synchronized { get; set; }
}
