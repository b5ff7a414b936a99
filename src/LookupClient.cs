/// <summary>
/// Implements IItemProvider on top of a registry accessor held in a readonly field.
/// </summary>
public sealed class LookupClient : IItemProvider
{
	private readonly IRegistryAccessor _registry;
}
