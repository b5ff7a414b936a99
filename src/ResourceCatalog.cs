/*
 * A static, read-only list of module descriptors shared across the program.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal static class ResourceCatalog
{
    private static readonly IReadOnlyList<ModuleDescriptor> modules;
}
