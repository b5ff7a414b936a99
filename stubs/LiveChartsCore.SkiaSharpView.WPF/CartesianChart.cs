// Stand-in for the CartesianChart of LiveChartsCore.SkiaSharpView.WPF (not served by NuGet): a chart
// renderer is not rebuilt; this plain control lets the page that holds it load.
namespace LiveChartsCore.SkiaSharpView.WPF
{
    public class CartesianChart : System.Windows.Controls.Control
    {
    }
}
