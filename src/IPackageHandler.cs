/// <summary>
/// A store that takes another store, resolves names to nullable strings, and reports readiness.
/// </summary>
internal interface IPackageHandler : IStoreBase
{
    void Initialize(IStoreBase store);
    string? Resolve(string name);
    bool IsReady();
}
