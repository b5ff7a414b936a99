public class dlm
{
    public class ProgressReporter
    {
    }
}
