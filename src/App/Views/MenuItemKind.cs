namespace App.Views
{
    public enum MenuItemKind
    {
        Item,
        Separator
    }
}
