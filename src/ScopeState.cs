public enum ScopeState
{
}
