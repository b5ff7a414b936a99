namespace App.Views
{
    public enum EventXEventType
    {
    }
}
