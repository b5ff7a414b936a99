namespace App.Views
{
    public class AppInstallControl
    {
    }
}
