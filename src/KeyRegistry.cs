/*
 * One shared instance that holds a read-only list of key strings.
 */
using System.Collections.Generic;

internal sealed class KeyRegistry
{
    private static readonly KeyRegistry instance;
    private readonly IReadOnlyList<string> keys;
}
