/*
 * A static list of registry entries, each recording a name, path, size and kind.
 */
using App.Views;
using System.Collections.Generic;
using System.Windows;

public static partial class ItemRegistry
{
    private static readonly List<RegistryEntry> entries;

    public sealed class RegistryEntry
    {
        private string name;

        private string path;

        private long size;

        private EntryKind kind;
    }
}
