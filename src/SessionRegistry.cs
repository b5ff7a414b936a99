/*
 * Tracks a root path, the current name and version, one file entry per storage scope, and
 * providers keyed by name.
 */
using System.Collections.Generic;

internal sealed class SessionRegistry
{
    private readonly string rootPath;

    private string currentName;

    private string currentVersion;

    private readonly Dictionary<StorageScope, FileEntry> filesByScope;

    private readonly Dictionary<string, ProviderInfo> providersByName;
}
