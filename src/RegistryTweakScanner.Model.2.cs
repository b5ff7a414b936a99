/*
 * One named registry value with its kind and its data, held as an object.
 */
using Microsoft.Win32;

#pragma warning disable DYN01

public sealed class RegistryValue
{
    public string Name { get; set; } = string.Empty;
    public RegistryValueKind Kind { get; set; }
    public object Value { get; set; } = null!;
}
