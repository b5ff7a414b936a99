public class BenchmarkState3
{
}
