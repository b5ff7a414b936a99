public enum ConfidenceLevel
{
}
