public enum NullMode
{
}
