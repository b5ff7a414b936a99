/*
 * Extends IRecord with calls that open root, user, machine, classes and config records by an
 * optional path. It also creates keys and subkeys, opens a subkey under a root, fetches resource
 * filters with or without a culture, and builds value records.
 */
#nullable enable
internal interface IKeyResolver : IRecord
{
  IRecord OpenRoot(string? path);

  IRecord OpenUser(string? path);

  IRecord OpenMachine(string? path);

  IRecord OpenClasses(string? path);

  IRecord OpenConfig(string? path);

  IRecord CreateKeyPath(string root, string? path, string? name);

  IRecord CreateSubKey(string root, string? path, string? name, string? value);

  IRecord OpenSubKey(string root, string path);

  IRecordFilter Resource(string name);

  IRecordFilter Resource(string name, string culture);

  IRecord Value(string name, string value);

  IRecord Value(string name, string value, string kind);
}
