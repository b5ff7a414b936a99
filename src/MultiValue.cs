/*
 * Pairs a raw name and a display name with a brush for drawing the text.
 */
using System.Windows.Media;

public sealed class MultiValue : ObservableModel
{
    public string NameRaw
    {
        get => this.nameRaw;
        set => this.nameRaw = value;
    }

    /// <summary>
    /// Name has no setter, so its value comes from the public name field, not from NameRaw.
    /// </summary>
    public string Name
    {
        get => this.name;
    }

    public SolidColorBrush Foreground
    {
        get => this.foreground;
        set => this.foreground = value;
    }

    private string nameRaw;
    public string name;
    private SolidColorBrush foreground;
}
