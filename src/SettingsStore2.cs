/*
 * Settings store with a static instance field, a string-to-string value map, root, config, data
 * and cache paths, and a list of entries; all fields are mutable.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;

public sealed class SettingsStore2
{
    private static SettingsStore2 instance;
    private System.Collections.Generic.Dictionary<string, string> values;
    private string rootPath;
    private string configPath;
    private string dataPath;
    private string cachePath;
    private System.Collections.Generic.List<string> entries;
}
