internal enum UnitKind
{
}
