/*
 * Pairs a Version number with a list of search category entries; with nullable checks off, Entries
 * may be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#nullable disable
public sealed class ConfigDocument
{
    public int Version { get; set; }

    public System.Collections.Generic.List<SearchCategoryEntry> Entries { get; set; }
}
