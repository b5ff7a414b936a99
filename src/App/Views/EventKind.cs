namespace App.Views
{
    public enum EventKind
    {
    }
}
