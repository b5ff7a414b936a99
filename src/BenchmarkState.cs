public enum BenchmarkState
{
    Offer,
    Running,
    Completed,
    Canceled,
    Error,
}
