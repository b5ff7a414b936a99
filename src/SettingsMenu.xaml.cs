/*
 * A XAML markup extension declared to return a Geometry, keeping size, offset and scale fields, of
 * which only width and height are exposed as properties.
 */
using System.Windows.Markup;
using System.Windows.Media;

[MarkupExtensionReturnType(typeof(Geometry))]
public sealed partial class IconGeometryExtension : MarkupExtension
{
    private double _width;
    private double _height;
    private double _offsetX;
    private double _offsetY;
    private double _scaleX;
    private double _scaleY;

    public double Width
    {
        get => _width;
        set => _width = value;
    }

    public double Height
    {
        get => _height;
        set => _height = value;
    }
}
