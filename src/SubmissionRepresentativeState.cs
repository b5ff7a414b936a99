public class SubmissionRepresentativeState
{
}
