/// <summary>
/// Display facts held in a system profile: resolution, refresh rate, monitor count, primary display
/// name and HDR and VRR flags. Every value is nullable and init-only, so an unknown fact stays null
/// instead of a misleading zero.
/// </summary>
internal sealed class DisplayInfo
{
    [SerializedName("width", Precision = EntrySource.Ignore)]
    public int? Width { get; init; }

    [SerializedName("height", Precision = EntrySource.Ignore)]
    public int? Height { get; init; }

    [SerializedName("refresh_rate_hz", Precision = EntrySource.Ignore)]
    public double? RefreshRateHz { get; init; }

    [SerializedName("monitor_count", Precision = EntrySource.Ignore)]
    public int? MonitorCount { get; init; }

    [SerializedName("primary_display", Precision = EntrySource.Ignore)]
    public string PrimaryDisplay { get; init; }

    [SerializedName("hdr", Precision = EntrySource.Ignore)]
    public bool? IsHdr { get; init; }

    [SerializedName("vrr", Precision = EntrySource.Ignore)]
    public bool? IsVrr { get; init; }
}
