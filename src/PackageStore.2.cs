using System.Collections.Concurrent;
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;

public interface IPackageStore
{
    AppXPackage FindPackage(string packageName);
    void AddPackage(AppXPackage package);
    void Clear();
    bool ContainsPackage(string packageName);
}

public sealed class PackageStore2 : IPackageStore
{
    private readonly ConcurrentDictionary<string, AppXPackage> packages;
}

internal sealed class ChildCollection : ContainerNode, IPackageHandler, IStoreBase
{
    private List<IStoreBase> children;
}
