using System.Collections.ObjectModel;

internal sealed class TweakCatalog : NotifyingModel
{
    public ObservableCollection<DebloatItem> tweakList;

    public ObservableCollection<DebloatItem> Tweaks { get; set; }
}
