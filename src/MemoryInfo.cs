/// <summary>
/// Summarizes installed memory: total size, DDR generation, speed bucket and module count.
/// </summary>
internal sealed class MemoryInfo
{
    /// <summary>
    /// Nullable, so unknown stays distinct from zero. A long is needed because 16 GiB is
    /// 17,179,869,184 bytes, well past the int maximum of 2,147,483,647.
    /// </summary>
    [SerializedName("total_installed_bytes")]
    public long? TotalInstalledBytes { get; set; }

    [SerializedName("ddr_generation")]
    public string DdrGeneration { get; set; }

    [SerializedName("configured_speed_bucket")]
    public string ConfiguredSpeedBucket { get; set; }

    [SerializedName("module_count")]
    public int? ModuleCount { get; set; }
}
