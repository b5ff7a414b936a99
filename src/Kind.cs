public enum Kind
{
}
