using System.Windows;
using System.Windows.Media;

internal sealed class SettingValueCell {
    public string DisplayValue { get; set; }
    public string ToolTip { get; set; }
    public Brush Background { get; }
    public Brush BorderBrush { get; }
    /// <summary>
    /// Nothing sets a cell's border: it stays the empty thickness.
    /// </summary>
    public Thickness BorderThickness => default;
    public Brush ValueForeground { get; }
}
