using System.Collections.Generic;

#nullable disable
[Flag]
internal sealed partial class RegistryScanner : IRegistryOpener
{
  private readonly Dictionary<GFinder.RegistryUtils.RegistryHive, RegistryKeyWrapper> _openKeys;
}
