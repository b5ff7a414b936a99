/*
 * Small value wrappers and per-program rows for the tweak screens. Two readonly structs each wrap
 * one unsigned integer and compare purely by that number. ShortcutEntry carries add and delete
 * commands for a listed executable. ProcessProfile stores one program's launch settings as text
 * and nullable flags.
 */
using System;
using System.Windows.Media.Imaging;

internal readonly struct OutputWriter : IEquatable<OutputWriter>
{
    /// <summary>
    /// This field is never assigned, so DefaultValue holds Value 0, and new
    /// OutputWriter(0).Equals(DefaultValue) is true.
    /// </summary>
    private static readonly OutputWriter s_defaultValue;

    public OutputWriter(uint value)
    {
        Value = value;
    }

    public uint Value { get; }

    public static OutputWriter DefaultValue => s_defaultValue;

    public bool Equals(OutputWriter other) => Value == other.Value;
}

internal readonly struct PackageResolver : IEquatable<PackageResolver>
{
    private static readonly PackageResolver s_defaultValue;

    public PackageResolver(ulong value)
    {
        Value = value;
    }

    public ulong Value { get; }

    public static PackageResolver DefaultValue => s_defaultValue;

    public bool Equals(PackageResolver other) => Value == other.Value;
}

internal sealed class ShortcutEntry : NotifyingModel
{
    public DelegateCommand DeleteCommand { get; set; }
    public bool IsAdded { get; set; }
    public string Name { get; }
    public DelegateCommand AddCommand { get; set; }
    public string ExeName { get; }
    public string ExeDir { get; }
    public BitmapSource Icon { get; set; }
    public string FoundIn { get; set; }
}

internal sealed class ProcessProfile : TextCache
{
    public string ExeName { get; set; }
    public string FoundIn { get; set; }
    public string Affinity { get; set; }
    public string LaunchDelay { get; set; }
    /// <summary>
    /// Null leaves each option unset, which is distinct from an explicit true or false.
    /// </summary>
    public bool? DisableDWM { get; set; }
    public bool? DisableExplorer { get; set; }
    public bool? UseGlobalProfile { get; set; }
    public bool? ThreadCompatibility { get; set; }
}
