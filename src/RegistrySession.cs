internal sealed class RegistrySession : SessionBase
{
	private AppxItemViewModel _item;
}
