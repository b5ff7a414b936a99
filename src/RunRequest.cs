/*
 * Asks for a benchmark run by naming only the execution profile kind.
 */
using IxvoZa.Modules.PcBenchmark.Domain;

internal sealed class RunRequest
{
    public PcBenchmarkExecutionProfileKind Kind { get; init; }
}
