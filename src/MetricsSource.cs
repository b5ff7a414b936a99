public enum MetricsSource
{
}
