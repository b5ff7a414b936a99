public class BenchmarkViewModel
{
}
