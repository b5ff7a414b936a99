/*
 * Holds a list of launch profiles and the one chosen from it; Profiles has no setter, so only this
 * class can replace the list.
 */
using System.Collections.Generic;

public sealed class ProfileSelector : NotifyingModel
{
    private List<LaunchProfile> profiles;
    private LaunchProfile selectedProfile;

    public List<LaunchProfile> Profiles
    {
        get => profiles;
    }
    public LaunchProfile SelectedProfile
    {
        get => selectedProfile;
        set => selectedProfile = value;
    }
}
