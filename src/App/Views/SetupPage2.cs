namespace App.Views
{
    public class SetupPage2
    {
    }
}
