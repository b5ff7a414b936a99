/*
 * Holds view settings shared by the service rows: whether names show as display names, and the
 * rows themselves, both with change notification.
 */
using System.Collections.ObjectModel;

internal sealed class ServiceDisplaySettings : ObservableModel
{
	private bool showDisplayName;

	private ObservableCollection<ServiceRowViewModel> singleServiceInfoViews = new ObservableCollection<ServiceRowViewModel>();

	/// <summary>
	/// Each ServiceRowViewModel reads this once in its constructor, so changing it does not rename
	/// existing rows.
	/// </summary>
	public bool ShowDisplayName
	{
		get
		{
			return showDisplayName;
		}
		set
		{
			SetProperty(value, ref showDisplayName, "ShowDisplayName");
		}
	}

	public ObservableCollection<ServiceRowViewModel> SingleServiceInfoViews
	{
		get
		{
			return singleServiceInfoViews;
		}
		set
		{
			SetProperty(value, ref singleServiceInfoViews, "SingleServiceInfoViews");
		}
	}
}
