/*
 * Base view model offering fixed option lists for CPU, I/O and page priority, each pairing a
 * display label with a registry value string, and holding the selection for each list. Derived
 * classes supply the default priority key and load the options through the two abstract methods.
 * The selection setters only assign their fields and make no call into ObservableModel.
 */
using System.Collections.ObjectModel;

#nullable disable

internal abstract class PriorityOptionsBase : ObservableModel
{
    /// <summary>
    /// CPU values are hex strings kept as text; the list runs from High down to Low, not in numeric
    /// order (0x80, 0x8000, 0x20, 0x4000, 0x40).
    /// </summary>
    public ObservableCollection<RegistryValueOption> CpuPriorityOptions { get; } = new()
    {
        new RegistryValueOption("High", "0x00000080"),
        new RegistryValueOption("Above Normal", "0x00008000"),
        new RegistryValueOption("Normal", "0x00000020"),
        new RegistryValueOption("Below Normal", "0x00004000"),
        new RegistryValueOption("Low", "0x00000040"),
    };

    /// <summary>
    /// I/O values are decimal strings counting down from 3 for High to 0 for Very low.
    /// </summary>
    public ObservableCollection<RegistryValueOption> IoPriorityOptions { get; } = new()
    {
        new RegistryValueOption("High", "3"),
        new RegistryValueOption("Normal", "2"),
        new RegistryValueOption("Low", "1"),
        new RegistryValueOption("Very low", "0"),
    };

    /// <summary>
    /// Page values skip 4 and 1: High is 5, Normal 3, Low 2 and Very low 0.
    /// </summary>
    public ObservableCollection<RegistryValueOption> PagePriorityOptions { get; } = new()
    {
        new RegistryValueOption("High", "5"),
        new RegistryValueOption("Normal", "3"),
        new RegistryValueOption("Low", "2"),
        new RegistryValueOption("Very low", "0"),
    };

    private readonly IPlatformService? platformService;

    /// <summary>
    /// Each selection starts null until a caller or subclass sets it.
    /// </summary>
    private string? selectedCpuPriority;
    private string? selectedIoPriority;
    private string? selectedPagePriority;

    /// <summary>
    /// Every concrete subclass must implement both this and LoadPriorityOptions.
    /// </summary>
    protected abstract string GetDefaultPriorityKey();

    protected abstract void LoadPriorityOptions();

    public string? SelectedCpuPriority
    {
        get => selectedCpuPriority;
        set => selectedCpuPriority = value;
    }

    public string? SelectedIoPriority
    {
        get => selectedIoPriority;
        set => selectedIoPriority = value;
    }

    public string? SelectedPagePriority
    {
        get => selectedPagePriority;
        set => selectedPagePriority = value;
    }
}
