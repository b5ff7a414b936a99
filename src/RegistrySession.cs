internal sealed class RegistrySession : SessionBase
{
	private AppxItemViewModel _item;

	public RegistrySession(AppxItemViewModel item)
	{
		_item = item;
	}

	/// <summary>
	/// The package row that the session removes or restores.
	/// </summary>
	public AppxItemViewModel Item => _item;
}
