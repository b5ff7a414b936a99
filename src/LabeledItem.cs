/*
 * Display item with a raw name, a name and a foreground brush. A readonly ValueDescriptor2 is held
 * next to them.
 */
using System.Windows;
using System.Windows.Media;

public sealed class LabeledItem : NotifyingModel
{
    private readonly ValueDescriptor2 descriptor;
    private string rawName;
    private string name;
    private SolidColorBrush foreground;

    public string RawName { get; }

    public string Name { get; }

    public SolidColorBrush Foreground { get; }
}
