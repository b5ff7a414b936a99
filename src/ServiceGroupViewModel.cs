/*
 * A titled group for the services view: header, description and a list of entries.
 */
using System.Collections.Generic;

internal sealed class ServiceGroupViewModel : NotifyingModel
{
	public List<ServiceGroup> ServicesViewGroupModels { get; set; }

	public string HeaderText { get; set; }

	public string DescText { get; set; }
}
