public enum ProgramSourceKind
{
}
