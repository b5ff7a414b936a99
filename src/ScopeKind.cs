public enum ScopeKind
{
}
