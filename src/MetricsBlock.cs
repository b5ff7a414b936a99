public class MetricsBlock
{
}
