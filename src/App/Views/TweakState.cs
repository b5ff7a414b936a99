namespace App.Views
{
    public enum TweakState
    {
    }
}
