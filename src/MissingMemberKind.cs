public enum MissingMemberKind
{
}
