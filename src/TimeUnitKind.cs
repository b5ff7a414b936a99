public enum TimeUnitKind
{
}
