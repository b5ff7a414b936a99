/// <summary>
/// Named menu entry whose Click is a DelegateCommand, derived from NotifyingModel.
/// </summary>
internal sealed class MenuItem : NotifyingModel
{
	private string name;

	private DelegateCommand click;

	public string Name
	{
		get => name;
		set => Set(ref name, value);
	}

	public DelegateCommand Click
	{
		get => click;
		set => Set(ref click, value);
	}
}
