public enum GridState
{
}
