/// <summary>
/// Named menu entry whose Click is a DelegateCommand, derived from NotifyingModel.
/// </summary>
internal sealed class MenuItem : NotifyingModel
{
	private string name;

	private DelegateCommand click;

	public string Name
	{
		get;
		set;
	}

	public DelegateCommand Click
	{
		get;
		set;
	}
}
