/*
 * A single predicate that decides whether a SettingsRecord matches.
 */
#nullable disable
public interface IRegistryFilter
{
  bool Matches(SettingsRecord record);
}
