/*
 * Async wrapper over the Windows registry: each call opens the base key for the given hive and
 * view, then does its read or write on the thread pool via Task.Run. Each subkey handle is opened
 * and disposed inside its call. The cancellation token only prevents a task that has not started
 * yet; once an operation runs, it completes.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;

public sealed partial class RegistryReader
{
    private readonly IRegistryAccess2 _registry;
    private readonly Dictionary<string, string[]> _valueNames;
    private readonly Dictionary<string, ServerGroup> _groups;

    public Task<IReadOnlyList<string>> EnumerateSubKeysAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken) => Task.Run<IReadOnlyList<string>>(() =>
    {
        using RegistryKey key = RegistryKey.OpenBaseKey(hive, view).OpenSubKey(subKey);
        // A missing key yields an empty array rather than null.
        return key == null ? new string[0] : key.GetSubKeyNames();
    }, cancellationToken);

    public Task<object> GetValueAsync(RegistryHive hive, string subKey, string valueName, RegistryView view, CancellationToken cancellationToken) => Task.Run(() =>
    {
        using RegistryKey key = RegistryKey.OpenBaseKey(hive, view).OpenSubKey(subKey);
        // A missing key or a missing value both yield null.
        return key?.GetValue(valueName);
    }, cancellationToken);

    /// <summary>
    /// CreateSubKey opens the key writable, creating it first if absent, so the write never lands
    /// on a null key.
    /// </summary>
    public Task SetValueAsync(RegistryHive hive, string subKey, string valueName, object value, RegistryValueKind kind, RegistryView view, CancellationToken cancellationToken) => Task.Run(() =>
    {
        using RegistryKey key = RegistryKey.OpenBaseKey(hive, view).CreateSubKey(subKey, true);
        key.SetValue(valueName, value, kind);
    }, cancellationToken);

    public Task DeleteValueAsync(RegistryHive hive, string subKey, string valueName, RegistryView view, CancellationToken cancellationToken) => Task.Run(() =>
    {
        using RegistryKey key = RegistryKey.OpenBaseKey(hive, view).OpenSubKey(subKey, true);
        // An absent key is skipped by ?., and false stops a missing value from throwing, so
        // deleting something that isn't there does nothing.
        key?.DeleteValue(valueName, false);
    }, cancellationToken);

    public Task DeleteKeyAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken) => Task.Run(() =>
    {
        using RegistryKey root = RegistryKey.OpenBaseKey(hive, view);
        // Passing false means an absent subtree does not throw.
        root.DeleteSubKeyTree(subKey, false);
    }, cancellationToken);

    /// <summary>
    /// Creates the key if missing; the returned handle is only disposed.
    /// </summary>
    public Task CreateKeyAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken) => Task.Run(() =>
    {
        using RegistryKey key = RegistryKey.OpenBaseKey(hive, view).CreateSubKey(subKey, true);
    }, cancellationToken);

    /// <summary>
    /// True only when the subkey opens for reading.
    /// </summary>
    public Task<bool> KeyExistsAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken) => Task.Run(() =>
    {
        using RegistryKey key = RegistryKey.OpenBaseKey(hive, view).OpenSubKey(subKey);
        return key != null;
    }, cancellationToken);
}
