/*
 * ConfiguredService subclass holding static read-only resource bytes and a mutable set of loaded
 * names.
 */
using System.Windows;
using System.Windows.Interop;
using System.Collections.Generic;

public sealed class ResourceLoader : ConfiguredService
{
    private static readonly byte[] resourceData;
    private System.Collections.Generic.HashSet<string> loadedNames;
}
