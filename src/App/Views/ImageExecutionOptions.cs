namespace App.Views
{
    public class ImageExecutionOptions
    {
    }
}
