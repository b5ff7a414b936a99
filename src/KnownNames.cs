/*
 * Static holder for one shared set of strings; adding a duplicate to a HashSet leaves it
 * unchanged.
 */
using System.Collections.Generic;

internal static class KnownNames
{
    private static readonly HashSet<string> names;
}
