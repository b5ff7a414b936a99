namespace App.Views
{
    public class OptionsViewModel
    {
    }
}
