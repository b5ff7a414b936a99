/*
 * Bindable label with raw name text, a public NameRaw2 field and a brush for its colour. Its Name
 * is fixed at construction.
 */
using System.Windows.Media;

public sealed class ColoredLabel : NotifyingModel
{
    private string nameRaw;
    public string NameRaw2;
    private SolidColorBrush foreground;

    public string NameRaw
    {
        get => nameRaw;
        set => nameRaw = value;
    }

    public string Name { get; }

    public SolidColorBrush Foreground
    {
        get => foreground;
        set => foreground = value;
    }
}
