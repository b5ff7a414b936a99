public class ConsistencySummary
{
}
