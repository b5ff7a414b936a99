public enum ByteFlags
{
}
