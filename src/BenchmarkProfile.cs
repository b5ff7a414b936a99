/// <summary>
/// Holds one benchmark profile for serialization: its name and date, auto-tune flag, chosen server,
/// test type, packet and timing settings, server download and upload paths, and a LinkPowerSettings
/// result. Each property is stored under the short key in its SerializedName attribute, so changing
/// a key changes the stored form.
/// </summary>
internal sealed class BenchmarkProfile {
    [SerializedName("N")]
    public string Name { get; set; }

    [SerializedName("D")]
    public System.DateTime Date { get; set; }

    [SerializedName("AT")]
    public bool AutoTune { get; set; }

    [SerializedName("C")]
    public string ChoosenServer { get; set; }

    [SerializedName("T")]
    public string TestType { get; set; }

    /// <summary>
    /// Numeric settings such as this one are held as strings and are not parsed here.
    /// </summary>
    [SerializedName("ATR")]
    public string ATickRate { get; set; }

    [SerializedName("APS")]
    public string APacketSize { get; set; }

    [SerializedName("IRP")]
    public bool IsRandomPacket { get; set; }

    [SerializedName("MaxPS")]
    public string AMaxPacketSize { get; set; }

    [SerializedName("MinPS")]
    public string AMinPacketSize { get; set; }

    [SerializedName("ATT")]
    public string ATestTime { get; set; }

    [SerializedName("ACZ")]
    public string AChunkSize { get; set; }

    [SerializedName("ISD")]
    public string ServerDownloadPath { get; set; }

    [SerializedName("ISU")]
    public string ServerUploadPath { get; set; }

    [SerializedName("R")]
    public LinkPowerSettings Result { get; set; }
}
