public enum PathFlags
{
}
