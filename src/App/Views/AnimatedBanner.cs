namespace App.Views
{
    public class AnimatedBanner
    {
    }
}
