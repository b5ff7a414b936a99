namespace App.Views
{
    public class UpdateOptionsControl
    {
    }
}
