public enum ResetKind
{
}
