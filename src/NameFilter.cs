/*
 * Holds two string lists for matching names: exact normalized names and name patterns.
 */
using System.Collections.Generic;

public sealed partial class NameFilter
{
    public List<string> ExactNormalizedNames { get; set; }

    public List<string> NamePatterns { get; set; }
}
