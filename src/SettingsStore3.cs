/*
 * Indexes service configurations by name. Getting an absent name throws KeyNotFoundException, and
 * setting adds or replaces the entry.
 */
using System.Collections.Generic;

public sealed class SettingsStore3
{
    private static SettingsStore3 instance;
    private ProcessLauncher launcher;
    private Dictionary<string, ServiceConfig> configs;

    public ServiceConfig this[string name]
    {
        get => configs[name];
        set => configs[name] = value;
    }
}
