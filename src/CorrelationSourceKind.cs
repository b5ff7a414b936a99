public enum CorrelationSourceKind
{
}
