namespace App.Views
{
    public class PageBase
    {
    }
}
