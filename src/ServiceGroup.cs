/*
 * Names a group of services with a description, a list of service names and an observable list of
 * service rows; the constructor starts both lists empty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed class ServiceGroup
{
	private string name;

	private string description;

	private List<string> services;

	private ObservableCollection<ServiceRowViewModel> serviceViews;

	public ServiceGroup(string name, string description)
	{
		this.name = name;
		this.description = description;
		services = new List<string>();
		serviceViews = new ObservableCollection<ServiceRowViewModel>();
	}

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

	/// <summary>
	/// The setter replaces the whole list and accepts any list, including null.
	/// </summary>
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

	public string Description => description;

	/// <summary>
	/// Get-only, so the collection instance stays the same, though its contents can change.
	/// </summary>
	public ObservableCollection<ServiceRowViewModel> ServiceViews => serviceViews;
}
