public enum CorrelationConfidenceLevel
{
}
