namespace App.Views
{
    public class SetupAnalyzer
    {
    }
}
