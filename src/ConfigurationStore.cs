/*
 * Holds a static instance field plus a per-instance string key/value map, file and directory
 * paths, section, version and key list.
 */
using System.Collections.Generic;

#nullable disable
public sealed class ConfigurationStore
{
  private static ConfigurationStore instance;
  private Dictionary<string, string> values;
  private string filePath;
  private string directoryPath;
  private string section;
  private string version;
  private List<string> keys;
}
