public enum PreserveReferencesKind
{
}
