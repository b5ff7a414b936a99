using System.Collections.Generic;

#nullable disable
[Flag]
internal sealed partial class RegistryScanner : IRegistryOpener
{
  private readonly Dictionary<GFinder.RegistryUtils.RegistryHive, RegistryKeyWrapper> _openKeys;

  public IRegistryKey OpenKey(GFinder.RegistryUtils.RegistryHive hive, RegistryView2 view) => _openKeys.TryGetValue(hive, out RegistryKeyWrapper key) ? key : null;
}
