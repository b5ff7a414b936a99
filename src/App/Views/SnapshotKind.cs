namespace App.Views
{
    public enum SnapshotKind
    {
    }
}
