namespace App.Views
{
    public class LoadingIndicator
    {
    }
}
