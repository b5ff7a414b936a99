using System.Collections.Generic;

internal sealed class RegistryReader
{
    private readonly IRegistryAccess2 _registry;
    private readonly Dictionary<string, string[]> _valueNames;
    private readonly Dictionary<string, ServerGroup> _groups;
}
