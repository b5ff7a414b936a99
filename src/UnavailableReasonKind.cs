public enum UnavailableReasonKind
{
}
