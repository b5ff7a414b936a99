public enum ReasonSource
{
}
