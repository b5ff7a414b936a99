/*
 * A struct that hands out its list of catalog items through Profiles as the same list, not a copy.
 */
using System.Collections.Generic;

public struct ProfileSet
{
    private readonly List<CatalogItem> newprocesses;
    private readonly CatalogItem lastprocess;

    public readonly List<CatalogItem> Profiles => newprocesses;
}
