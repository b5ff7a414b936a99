/*
 * Partial class holding a profile's display name, enabled flag, launcher and launch entry lists,
 * and lists of included and excluded names.
 */
using System.Collections.Generic;

internal sealed partial class ProfileItem
{
    private ItemCollections _collections;
    private string _displayName;
    private List<LauncherEntry> _launcherEntries;
    private List<LaunchEntry> _launchEntries;
    private List<string> _includedNames;
    private List<string> _excludedNames;
    private bool _isEnabled;

    public string DisplayName
    {
        get => _displayName;
        set => _displayName = value;
    }
}
