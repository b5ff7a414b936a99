public enum ResolveFlags
{
}
