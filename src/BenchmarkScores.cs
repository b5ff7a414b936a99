public class BenchmarkScores
{
}
