namespace App.Views
{
    public enum InstallState
    {
    }
}
