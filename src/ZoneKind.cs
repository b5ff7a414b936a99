public enum ZoneKind
{
}
