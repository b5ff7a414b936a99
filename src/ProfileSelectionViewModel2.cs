/*
 * Exposes a list of launch profiles, which cannot be replaced from outside, and the profile
 * currently selected.
 */
using System.Collections.Generic;

internal sealed class ProfileSelectionViewModel2 : NotifyingModel
{
    private List<LaunchProfile> profiles;
    private LaunchProfile selectedProfile;

    public List<LaunchProfile> Profiles { get; }

    public LaunchProfile SelectedProfile { get; set; }
}
