using System.Collections.ObjectModel;

public sealed class ServiceDisplaySettings : ObservableModel
{
	private bool showDisplayName;

	private ObservableCollection<ContentProvider> singleServiceInfoViews = new ObservableCollection<ContentProvider>();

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

	public ObservableCollection<ContentProvider> SingleServiceInfoViews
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
