/*
 * Static identity data: two names, a name-to-index dictionary, a known-names array, and two
 * reassignable Guids.
 */
using System;
using System.Collections.Generic;

internal sealed class IdentityHelper
{
    private static readonly string primaryName;
    private static readonly string secondaryName;
    private static readonly Dictionary<string, int> indexMap;
    private static readonly string[] knownNames;
    private static Guid firstId;
    private static Guid secondId;
}
