public enum HiveSource
{
}
