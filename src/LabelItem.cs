/*
 * A display label with a raw name, a shown name and a foreground brush, built around a value
 * descriptor; all three properties are get-only.
 */
using System.Windows.Media;

public sealed class LabelItem : ObservableModel
{
    private readonly ValueDescriptor descriptor;
    private string rawName;
    private string name;
    private SolidColorBrush foreground;
    public string RawName
    {
        get;
    }

    public string Name
    {
        get;
    }
    public SolidColorBrush Foreground
    {
        get;
    }
}
