namespace App.Views
{
    public class SecondaryBackend
    {
    }
}
