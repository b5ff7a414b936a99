namespace App.Views
{
    public class ChartSeries
    {
    }
}
