/*
 * Maps a category node path to lists of stable ids and normalized names; the lists start empty.
 */
using System.Collections.Generic;

public sealed class SearchCategoryEntry
{
    public string CategoryNodePath { get; set; }
    public List<string> StableIds { get; set; } = [];
    public List<string> NormalizedNames { get; set; } = [];
    public List<string> NormalizedNameWithForm { get; set; } = [];
}
