internal enum RoundingKind
{
}
