/// <summary>
/// Holds CPU, I/O and page priority choices as strings, and each property simply reads and writes
/// its own field.
/// </summary>
public sealed class PerfSettings : NotifyingModel
{
    private string cpuPriority;
    private string ioPriority;
    private string pagePriority;

    public string CpuPriority { get => cpuPriority; set => cpuPriority = value; }
    public string IoPriority { get => ioPriority; set => ioPriority = value; }
    public string PagePriority { get => pagePriority; set => pagePriority = value; }
}
