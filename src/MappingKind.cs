public enum MappingKind
{
}
