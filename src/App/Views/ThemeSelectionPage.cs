namespace App.Views
{
    public class ThemeSelectionPage
    {
    }
}
