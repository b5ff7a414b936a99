namespace App.Views
{
    public class AnimatedBanner : System.Windows.Controls.Control
    {
    }
}
