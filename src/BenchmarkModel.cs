public class BenchmarkModel
{
}
