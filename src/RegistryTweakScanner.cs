using System;
using System.Collections.Generic;
using Microsoft.Win32;

public sealed class RegistryTweakScanner
{
    private static readonly RegistryHive[] scanHives;
    private static readonly RegistryHive[] machineHives;
    private static readonly IReadOnlyList<FirmwareEntry> knownEntries;
    private readonly IRegistryAccessor2 registry;
    private readonly Func<bool> isElevated;
    private readonly Func<bool> isRebootPending;
    private readonly Func<DateTime> clock;
    private readonly string rootPath;
    private readonly string backupPath;
    private readonly string logPath;
    private readonly IHealthProbe healthProbe;
    private readonly Func<string, string> pathResolver;
    private readonly object syncRoot = new object();
    private readonly object entriesLock = new object();
    private List<RegistryPathEntry> pathEntries = new List<RegistryPathEntry>();

    private sealed class RegistryKeySpec
    {
        private RegistryHive hive;
        private string subKey;
        private string valueName;
        private int order;

        public IReadOnlyDictionary<string, RegistryValue> Values { get; set; }
        public string Mode { get; set; }
        public bool IsDisabled { get; set; }
    }

    private sealed class RegistryPathEntry
    {
        private readonly ShellMenuEntry entry;

        public string Path { get; }
    }

    private sealed class TextPair
    {
        private string first;
        private string second;
    }

    private sealed class KeyName
    {
        private string keyName;
        private string displayName;
    }
}
