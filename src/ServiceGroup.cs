using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed class ServiceGroup
{
	private string name;

	private string description;

	private List<string> services;

	private ObservableCollection<ContentProvider> serviceViews;

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public List<string> Services
	{
		get
		{
			return services;
		}
		set
		{
			services = value;
		}
	}
}
