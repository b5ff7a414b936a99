public class SubmissionValidity
{
}
