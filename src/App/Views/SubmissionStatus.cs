namespace App.Views
{
    public enum SubmissionStatus
    {
        None,
        Uploaded,
        Published,
    }
}
