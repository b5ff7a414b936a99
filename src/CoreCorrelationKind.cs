public enum CoreCorrelationKind
{
}
