public class BenchmarkSummary
{
}
