using System.Windows;
using System.Windows.Media;

internal sealed class SettingValueCell {
    public string DisplayValue { get; set; }
    public string ToolTip { get; set; }
    public Brush Background { get; }
    public Brush BorderBrush { get; }
    public Thickness BorderThickness { get; }
    public Brush ValueForeground { get; }
}
