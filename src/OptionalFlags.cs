public enum OptionalFlags
{
}
