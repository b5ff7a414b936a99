/*
 * Holds three priority choices, for CPU, I/O and page priority. Each has a list of options and a
 * selected option whose setter goes through Set.
 */
using System.Collections.ObjectModel;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using static System.Collections.Specialized.BitVector32;

internal sealed class PriorityViewModel : NotifyingModel
{
    private PriorityOption _selectedCpuPriority;
    private PriorityOption _selectedIoPriority;
    private PriorityOption _selectedPagePriority;
    /// <summary>
    /// These readonly fields are separate from the get-only option properties below; filling one
    /// does not fill the other.
    /// </summary>
    private readonly ObservableCollection<PriorityOption> _cpuPriorityOptions;
    private readonly ObservableCollection<PriorityOption> _ioPriorityOptions;
    private readonly ObservableCollection<PriorityOption> _pagePriorityOptions;

    /// <summary>
    /// Get-only, so each list is assigned only during construction, though items can still be added
    /// or removed.
    /// </summary>
    public ObservableCollection<PriorityOption> CpuPriorityOptions { get; }
    public ObservableCollection<PriorityOption> IoPriorityOptions { get; }
    public ObservableCollection<PriorityOption> PagePriorityOptions { get; }

    public PriorityOption SelectedCpuPriority
    {
        get => _selectedCpuPriority;
        set => Set(ref _selectedCpuPriority, value);
    }

    public PriorityOption SelectedIoPriority
    {
        get => _selectedIoPriority;
        set => Set(ref _selectedIoPriority, value);
    }

    public PriorityOption SelectedPagePriority
    {
        get => _selectedPagePriority;
        set => Set(ref _selectedPagePriority, value);
    }
}
