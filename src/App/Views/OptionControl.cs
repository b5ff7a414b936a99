namespace App.Views
{
    public class OptionControl : System.Windows.Controls.Control
    {
    }
}
