/*
 * Base for editing a process's CPU, I/O and page priorities. Each priority has a readonly
 * collection of options and a selected value held as a string. Subclasses must supply how the
 * current priority name is read and how the chosen priorities are applied.
 */
using System.Collections.ObjectModel;

internal abstract class ProcessPriorityViewModel : NotifyingModel
{
    private readonly ProcessModel process;
    private string selectedCpuPriority;
    private string selectedIoPriority;
    private string selectedPagePriority;
    /// <summary>
    /// The three option collections are readonly fields behind get-only properties, so the lists
    /// change only through their contents; the collection itself is never swapped.
    /// </summary>
    private readonly ObservableCollection<PriorityOption> cpuPriorityOptions;
    private readonly ObservableCollection<PriorityOption> ioPriorityOptions;
    private readonly ObservableCollection<PriorityOption> pagePriorityOptions;

    protected abstract string GetCurrentPriorityName();

    protected abstract void ApplyPriorities();

    public ObservableCollection<PriorityOption> CpuPriorityOptions { get; }

    public ObservableCollection<PriorityOption> IoPriorityOptions { get; }

    public ObservableCollection<PriorityOption> PagePriorityOptions { get; }

    public string SelectedCpuPriority { get; set; }

    public string SelectedIoPriority { get; set; }

    public string SelectedPagePriority { get; set; }
}
