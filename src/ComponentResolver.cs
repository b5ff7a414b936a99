/// <summary>
/// Implements IPackageCatalog over an item provider and a registry accessor, with base and cache
/// paths, a lock object and the current name.
/// </summary>
public sealed class ComponentResolver : IPackageCatalog
{
	private readonly IItemProvider _provider;

	private readonly IRegistryAccessor _registry;

	private readonly string _basePath;

	private readonly string _cachePath;

	private readonly object _sync;

	private string _currentName;
}
