using System.Collections.Generic;

public sealed class ProfileSelectorModel : ObservableModel
{
    public List<GameLaunchProfile> Profiles { get; } = new List<GameLaunchProfile>();

    public GameLaunchProfile SelectedProfile { get; set; }
}
