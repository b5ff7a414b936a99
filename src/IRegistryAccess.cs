/*
 * Abstracts the Windows registry, so each call names a hive, a key path and a view instead of
 * holding open keys. It handles reads, writes, deletes, key creation, and opening or importing key
 * handles.
 */
using System.Collections.Generic;
using Microsoft.Win32;

internal interface IRegistryAccess
{
    /// <summary>
    /// RegistryView selects the 32-bit or 64-bit registry on 64-bit Windows, and Default uses the
    /// calling process's own view.
    /// </summary>
    IReadOnlyList<string> GetSubKeyNames(RegistryHive hive, string path, RegistryView view);
    IReadOnlyDictionary<string, RegistryValueEntry> GetValues(RegistryHive hive, string path, RegistryView view);
    object GetValue(RegistryHive hive, string path, string name, RegistryView view);
    RegistryValueKind? GetValueKind(RegistryHive hive, string path, string name, RegistryView view);
    bool KeyExists(RegistryHive hive, string path, RegistryView view);
    void SetValue(RegistryHive hive, string path, string name, object value, RegistryValueKind kind, RegistryView view);
    void DeleteValue(RegistryHive hive, string path, string name, RegistryView view);
    void DeleteKey(RegistryHive hive, string path, RegistryView view);
    void CreateKey(RegistryHive hive, string path, RegistryView view);
    RegistryKeyHandle OpenKey(RegistryHive hive, string path, RegistryView view);
    void ImportKey(RegistryHive hive, string path, RegistryKeyHandle key, RegistryView view);
}
