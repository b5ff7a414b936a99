public enum SupportStatusKind
{
}
