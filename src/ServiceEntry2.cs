/// <summary>
/// Entity linking a package catalog, a store configuration and a property key; Path returns the
/// key.
/// </summary>
[Flag]
internal sealed class ServiceEntry2 : IEntity
{
    private PackageCatalog catalog;
    private StoreConfiguration configuration;
    private PropertyKey key;

    public string Name { get; }
    public PropertyKey Path => key;
}
