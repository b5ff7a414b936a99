public class BenchmarkRow
{
}
