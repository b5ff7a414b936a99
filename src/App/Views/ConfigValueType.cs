namespace App.Views
{
    public enum ConfigValueType
    {
    }
}
