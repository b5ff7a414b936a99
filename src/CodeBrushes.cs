using System.Windows.Media;

/// <summary>
/// Brushes for the windows that build their look in code.
/// </summary>
internal static class CodeBrushes
{
    /// <summary>
    /// A frozen brush of the colour given as text, such as "#DDDDDD".
    /// </summary>
    public static Brush CreateFrozen(string color)
    {
        SolidColorBrush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
        brush.Freeze();
        return brush;
    }
}
