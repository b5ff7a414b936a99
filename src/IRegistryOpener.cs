/*
 * Opens the root IRegistryKey for a given hive and registry view.
 */
using GFinder.RegistryUtils;

#nullable disable
[Flag]
internal interface IRegistryOpener
{
  IRegistryKey OpenKey(RegistryHive hive, RegistryView2 view);
}
