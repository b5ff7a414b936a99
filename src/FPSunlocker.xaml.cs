/*
 * Holds a list of speed-test view models, the chosen one, and a command that starts a new test.
 */
using System.Collections.ObjectModel;
using App.Views;

internal sealed class GameProfile2 : NotifyingModel
{
    private OptionsPage2 _page;
    public byte selectedKind;

    public ObservableCollection<SpeedTestViewModel> Models { get; set; }
    public SpeedTestViewModel Choosen { get; set; }
    public DelegateCommand NewTestCommand { get; }
}
