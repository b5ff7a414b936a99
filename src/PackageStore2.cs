/*
 * Keeps AppXPackage objects in a thread-safe dictionary keyed by package name, ignoring case, so
 * lookups, adds and checks can run from several threads.
 */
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
    private readonly ConcurrentDictionary<string, AppXPackage> packages = new ConcurrentDictionary<string, AppXPackage>(System.StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Returns null when no package has that name.
    /// </summary>
    public AppXPackage FindPackage(string packageName) => packages.TryGetValue(packageName, out AppXPackage package) ? package : null;

    /// <summary>
    /// Assigning through the indexer replaces any entry with the same name instead of throwing, so
    /// the last add wins.
    /// </summary>
    public void AddPackage(AppXPackage package) => packages[package.Name] = package;

    public void Clear() => packages.Clear();

    public bool ContainsPackage(string packageName) => packages.ContainsKey(packageName);
}
