/*
 * Exposes a list of game launch profiles and the currently selected one, which callers can set.
 */
using System.Collections.Generic;

internal sealed class GameProfileSelector : ObservableModel
{
    public List<GameLaunchProfile> Profiles { get; }

    public GameLaunchProfile SelectedProfile { get; set; }
}
