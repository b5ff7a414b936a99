/*
 * Top-level configuration object holding a version number and a list of category statuses under
 * Root.
 */
using System.Collections.Generic;

public sealed class ConfigRoot
{
    public int Version { get; set; }

    public List<CategoryStatus> Root { get; set; }
}
