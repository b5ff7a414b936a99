namespace App.Views
{
    public class LoadingIndicator : System.Windows.Controls.Control
    {
    }
}
