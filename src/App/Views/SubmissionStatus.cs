namespace App.Views
{
    public enum SubmissionStatus
    {
    }
}
