/*
 * Observable item pairing a fixed tweak mode and display name with a changeable enabled flag.
 */
using App.Views;

public sealed class TweakModeItem : ObservableModel
{
    public TweakModeKind Mode { get; }

    public string DisplayName { get; }

    public bool IsEnabled { get; set; }
}
