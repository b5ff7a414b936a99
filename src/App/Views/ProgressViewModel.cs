namespace App.Views
{
    public class ProgressViewModel
    {
    }
}
