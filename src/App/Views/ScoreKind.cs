namespace App.Views
{
    public enum ScoreKind
    {
    }
}
