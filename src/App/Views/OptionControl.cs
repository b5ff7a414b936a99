namespace App.Views
{
    public class OptionControl
    {
    }
}
