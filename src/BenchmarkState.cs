public enum BenchmarkState
{
}
