using System.Collections.Generic;

internal sealed class KeySetHolder
{
    private static readonly KeySetHolder Instance;
    private readonly HashSet<string> keys;
}
