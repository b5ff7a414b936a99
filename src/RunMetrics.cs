public class RunMetrics
{
}
