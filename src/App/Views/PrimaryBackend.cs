namespace App.Views
{
    public class PrimaryBackend
    {
    }
}
