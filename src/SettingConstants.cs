/*
 * The tables of the tweak editor: the registry value kinds and hives it offers, the value names it
 * handles apart, and the value types (On, Off, Best, Default, Opt) that mark a step's values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

internal static class SettingConstants
{
    /// <summary>
    /// The registry value kinds a step writes, as RegistryValueKind names; the second, DWord, is
    /// the kind of a value that names none.
    /// </summary>
    internal static readonly List<string> HandlerNames = ["String", "DWord", "QWord", "Binary", "MultiString", "ExpandString"];

    /// <summary>
    /// The value that deletes the registry value, and so holds no data to type.
    /// </summary>
    internal const string DeleteValue = "(Delete)";

    internal static readonly Dictionary<string, string> ValueHandlers = new() { [DeleteValue] = "Delete" };

    internal static readonly HashSet<string> ReadOnlySettings = [DeleteValue];

    /// <summary>
    /// The hives a registry step's path may start with, by full and short name.
    /// </summary>
    internal static readonly Dictionary<string, RegistryHive> Hives = new(StringComparer.OrdinalIgnoreCase)
    {
        ["HKEY_LOCAL_MACHINE"] = RegistryHive.LocalMachine, ["HKLM"] = RegistryHive.LocalMachine,
        ["HKEY_CURRENT_USER"] = RegistryHive.CurrentUser, ["HKCU"] = RegistryHive.CurrentUser,
        ["HKEY_CLASSES_ROOT"] = RegistryHive.ClassesRoot, ["HKCR"] = RegistryHive.ClassesRoot,
        ["HKEY_USERS"] = RegistryHive.Users, ["HKU"] = RegistryHive.Users,
        ["HKEY_CURRENT_CONFIG"] = RegistryHive.CurrentConfig, ["HKCC"] = RegistryHive.CurrentConfig,
    };

    internal static readonly List<string> OnValues = ["On"];
    internal static readonly List<string> OffValues = ["Off"];
    internal static readonly List<string> BestValues = ["Best"];
    internal static readonly List<string> DefaultValues = ["Default"];
    internal static readonly List<string> OptValues = ["Opt"];
}
