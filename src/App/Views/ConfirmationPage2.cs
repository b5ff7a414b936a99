namespace App.Views
{
    public class ConfirmationPage2
    {
    }
}
