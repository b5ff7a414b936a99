public enum VerificationState
{
}
