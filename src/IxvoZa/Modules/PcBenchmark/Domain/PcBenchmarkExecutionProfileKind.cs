/*
 * Names the kinds of benchmark execution profiles, from candidate through custom.
 */
namespace IxvoZa.Modules.PcBenchmark.Domain;

internal enum PcBenchmarkExecutionProfileKind
{
    Candidate,
    Quick,
    Extended,
    Custom
}
