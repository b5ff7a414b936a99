/*
 * Mutable settings record holding a version, name, policy text, global allow filter, access groups
 * and always-hide options.
 */
using System;
using System.Collections.Generic;

public sealed class AccessPolicy
{
    public int Version { get; set; }

    public string Name { get; set; }

    public string Policy { get; set; }

    public NameFilter GlobalAllow { get; set; }

    public List<AccessGroup> Groups { get; set; }

    public CatalogFilterOptions AlwaysHide { get; set; }
}
