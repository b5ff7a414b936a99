// Stand-in for the MaterialIcon control of the Material.Icons.WPF library (not served by NuGet):
// draws the icon of its Kind from the geometry that the served Material.Icons package holds.
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Material.Icons.WPF
{
    public class MaterialIcon : System.Windows.Controls.Viewbox
    {
        public static readonly DependencyProperty KindProperty = DependencyProperty.Register(
            nameof(Kind), typeof(MaterialIconKind), typeof(MaterialIcon),
            new PropertyMetadata(default(MaterialIconKind), (d, e) => ((MaterialIcon)d).Draw()));

        public MaterialIcon()
        {
            Draw();
        }

        public MaterialIconKind Kind
        {
            get => (MaterialIconKind)GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }

        private void Draw()
        {
            Child = new Path
            {
                Data = Geometry.Parse(MaterialIconDataProvider.GetData(Kind)),
                Fill = Brushes.Black,
                Width = 24,
                Height = 24,
            };
        }
    }
}
