/*
 * Disposable abstraction over a registry key. It opens subkeys, where a null result is allowed,
 * and lists subkey and value names. It also reads values and their kinds, and its Try variants
 * report success through a bool.
 */
using System;
using System.Collections.Generic;

#nullable enable
[Flag]
internal interface IRegistryKey : IDisposable
{
  IRegistryKey? OpenSubKey(string name);

  IEnumerable<string> GetSubKeyNames();

  IEnumerable<string> GetValueNames();

  RegistryValueType GetValueKind(string? name);

  string GetName();

  object? GetValue(string? name);

  bool TryGetValue(string? name, out object value);

  string? GetStringValue(string? name);

  bool TryGetStringValue(string? name, out string value);
}
