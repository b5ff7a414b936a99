/*
 * Describes a game candidate: its name, executable name and directory, icon, source location,
 * added flag and add command.
 */
using System.Windows.Media.Imaging;

public sealed class GameCandidate : NotifyingModel
{
    public bool IsAdded { get; set; }

    public string Name { get; set; }

    public DelegateCommand AddCommand { get; set; }

    public string ExeName { get; set; }

    public string ExeDir { get; set; }

    public BitmapSource Icon { get; set; }

    public string FoundIn { get; set; }
}
