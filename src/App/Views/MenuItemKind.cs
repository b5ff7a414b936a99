namespace App.Views
{
    public enum MenuItemKind
    {
    }
}
