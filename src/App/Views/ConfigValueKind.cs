namespace App.Views
{
    public enum ConfigValueKind
    {
    }
}
