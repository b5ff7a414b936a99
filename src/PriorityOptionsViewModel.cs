using System.Collections.ObjectModel;

internal sealed class PriorityOptionsViewModel : ObservableModel
{
	private RegistryValueOption selectedCpuPriority;

	private RegistryValueOption selectedIoPriority;

	private RegistryValueOption selectedPagePriority;

	private readonly ObservableCollection<RegistryValueOption> cpuPriorityOptions;

	private readonly ObservableCollection<RegistryValueOption> ioPriorityOptions;

	private readonly ObservableCollection<RegistryValueOption> pagePriorityOptions;

	public ObservableCollection<RegistryValueOption> CpuPriorityOptions => cpuPriorityOptions;

	public ObservableCollection<RegistryValueOption> IoPriorityOptions => ioPriorityOptions;

	public ObservableCollection<RegistryValueOption> PagePriorityOptions => pagePriorityOptions;

	public RegistryValueOption SelectedCpuPriority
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

	public RegistryValueOption SelectedIoPriority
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

	public RegistryValueOption SelectedPagePriority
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
}
