public enum NullHandlingMode
{
}
