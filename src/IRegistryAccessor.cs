/*
 * Asynchronous contract for Windows registry work: listing subkeys, reading, writing and deleting
 * values, creating and deleting keys, and checking whether a key exists. Every call names a
 * RegistryHive, a subkey path and a RegistryView, and takes a CancellationToken.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;

public interface IRegistryAccessor
{
    Task<IReadOnlyList<string>> EnumerateSubKeysAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken);
    Task<object> GetValueAsync(RegistryHive hive, string subKey, string valueName, RegistryView view, CancellationToken cancellationToken);
    /// <summary>
    /// The RegistryValueKind passed here decides how the registry stores value.
    /// </summary>
    Task SetValueAsync(RegistryHive hive, string subKey, string valueName, object value, RegistryValueKind kind, RegistryView view, CancellationToken cancellationToken);
    Task DeleteValueAsync(RegistryHive hive, string subKey, string valueName, RegistryView view, CancellationToken cancellationToken);
    Task DeleteKeyAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken);
    Task CreateKeyAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken);
    Task<bool> KeyExistsAsync(RegistryHive hive, string subKey, RegistryView view, CancellationToken cancellationToken);
}
