public enum UpdateState
{
}
