/*
 * Groups one device, session registries, per-scope files, named providers and a nullable active
 * key.
 */
using System.Collections.Generic;

internal sealed class ConfigStore2
{
    readonly DeviceDescriptor2 device;

    readonly List<SessionRegistry> sessions;

    readonly Dictionary<StorageScope, FileEntry> files;

    readonly Dictionary<string, ProviderInfo> providers;

    string? activeKey;
}
