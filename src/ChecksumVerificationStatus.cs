public enum ChecksumVerificationStatus
{
}
