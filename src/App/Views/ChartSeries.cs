namespace App.Views
{
    public class ChartSeries : System.Windows.Controls.Control
    {
    }
}
