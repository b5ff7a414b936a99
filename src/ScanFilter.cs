/*
 * Describes a registry check: hive, subkey path, value name, expected existence, value kind and
 * value.
 */
using Microsoft.Win32;

public sealed class ScanFilter
{
	public RegistryHive Hive { get; set; }

	public string SubKeyPath { get; set; }

	public string Name { get; set; }

	public bool Exists { get; set; }

	public RegistryValueKind Kind { get; set; }

	public object Value { get; set; }
}
