namespace App.Views
{
    public enum CommandKind
    {
    }
}
