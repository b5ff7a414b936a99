public class SubmissionVerification
{
}
