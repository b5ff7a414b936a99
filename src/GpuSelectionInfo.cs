/// <summary>
/// Records which graphics adapter was picked and why, along with the OS, CPU and output names,
/// under snake_case serialized names.
/// </summary>
internal sealed class GpuSelectionInfo
{
    [SerializedName("os")]
    public string Os { get; set; }

    [SerializedName("cpu")]
    public string Cpu { get; set; }

    /// <summary>
    /// A plain int, so an unset index reads as 0, the same as a first adapter.
    /// </summary>
    [SerializedName("adapter_index")]
    public int AdapterIndex { get; set; }

    [SerializedName("adapter")]
    public string Adapter { get; set; }

    /// <summary>
    /// Free text explaining the choice; it is not an enumerated code.
    /// </summary>
    [SerializedName("selection_reason")]
    public string SelectionReason { get; set; }

    [SerializedName("output")]
    public string Output { get; set; }
}
