/*
 * Keeps tweak view models in an observable collection exposed as Tweaks, beside a public tweakList
 * field.
 */
using System.Collections.ObjectModel;

internal sealed class TweakCatalog : NotifyingModel
{
    public ObservableCollection<TweakViewModel2> tweakList;

    public ObservableCollection<TweakViewModel2> Tweaks { get; set; }
}
