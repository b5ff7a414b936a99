/*
 * Read-only preset cards with title, description and icon; each stands for a CPU, I/O and page
 * priority, named as the rows of the priority tables (src/PriorityOptionsBase.cs).
 */
using Material.Icons;

internal sealed class PriorityPreset
{
    public static readonly PriorityPreset[] All =
    {
        new PriorityPreset("Performance", "High CPU, I/O and page priority", MaterialIconKind.Speedometer, "High", "High", "High"),
        new PriorityPreset("Balanced", "Normal CPU, I/O and page priority", MaterialIconKind.ScaleBalance, "Normal", "Normal", "Normal"),
        new PriorityPreset("Background", "Low CPU, I/O and page priority", MaterialIconKind.Leaf, "Low", "Low", "Low"),
    };

    public PriorityPreset(string title, string description, MaterialIconKind icon, string cpuPriority, string ioPriority, string pagePriority)
    {
        Title = title;
        Description = description;
        Icon = icon;
        CpuPriority = cpuPriority;
        IoPriority = ioPriority;
        PagePriority = pagePriority;
    }

    public string Title { get; }
    public string Description { get; }
    public MaterialIconKind Icon { get; }
    public string CpuPriority { get; }
    public string IoPriority { get; }
    public string PagePriority { get; }
}
