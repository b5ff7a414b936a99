/*
 * Offers CPU, I/O and page priority options taken from the base class's collections. It keeps one
 * selected option per list and raises change notifications through SetProperty.
 */
using System.Collections.ObjectModel;
using System.Linq;

/// <summary>
/// The priority tables of PriorityOptionsBase as lists to pick from, each starting on its Normal row.
/// </summary>
internal sealed class PriorityOptionsViewModel : PriorityOptionsBase
{
	private RegistryValueOption selectedCpuPriority;

	private RegistryValueOption selectedIoPriority;

	private RegistryValueOption selectedPagePriority;

	private readonly ObservableCollection<RegistryValueOption> cpuPriorityOptions;

	private readonly ObservableCollection<RegistryValueOption> ioPriorityOptions;

	private readonly ObservableCollection<RegistryValueOption> pagePriorityOptions;

	public PriorityOptionsViewModel()
	{
		// The base collections are stored in fields before LoadPriorityOptions runs, because that
		// method searches these fields; in the other order, FirstOrDefault would get a null source
		// and throw.
		cpuPriorityOptions = base.CpuPriorityOptions;
		ioPriorityOptions = base.IoPriorityOptions;
		pagePriorityOptions = base.PagePriorityOptions;
		LoadPriorityOptions();
	}

	/// <summary>
	/// Declared new, so it hides the base member; code holding a PriorityOptionsBase reference
	/// reaches the base's property, not this one.
	/// </summary>
	public new ObservableCollection<RegistryValueOption> CpuPriorityOptions => cpuPriorityOptions;

	public new ObservableCollection<RegistryValueOption> IoPriorityOptions => ioPriorityOptions;

	public new ObservableCollection<RegistryValueOption> PagePriorityOptions => pagePriorityOptions;

	public new RegistryValueOption SelectedCpuPriority
	{
		get
		{
			return selectedCpuPriority;
		}
		set
		{
			SetProperty(value, ref selectedCpuPriority, "SelectedCpuPriority");
		}
	}

	public new RegistryValueOption SelectedIoPriority
	{
		get
		{
			return selectedIoPriority;
		}
		set
		{
			SetProperty(value, ref selectedIoPriority, "SelectedIoPriority");
		}
	}

	public new RegistryValueOption SelectedPagePriority
	{
		get
		{
			return selectedPagePriority;
		}
		set
		{
			SetProperty(value, ref selectedPagePriority, "SelectedPagePriority");
		}
	}

	protected override string GetDefaultPriorityKey() => "Normal";

	protected override void LoadPriorityOptions()
	{
		string key = GetDefaultPriorityKey();
		// Matches DisplayName with case-sensitive ordinal ==. The first match wins, and a list
		// without a "Normal" row leaves the selection null.
		SelectedCpuPriority = cpuPriorityOptions.FirstOrDefault(option => option.DisplayName == key);
		SelectedIoPriority = ioPriorityOptions.FirstOrDefault(option => option.DisplayName == key);
		SelectedPagePriority = pagePriorityOptions.FirstOrDefault(option => option.DisplayName == key);
	}
}
