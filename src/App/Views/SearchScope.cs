namespace App.Views
{
    public enum SearchScope
    {
    }
}
