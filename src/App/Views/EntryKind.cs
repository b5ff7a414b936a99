namespace App.Views
{
    public enum EntryKind
    {
    }
}
