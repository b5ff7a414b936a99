/*
 * Models a benchmark scoring policy: a format, a revision, an algorithm name, score parameters and
 * measurement profiles. Two constants give the algorithm names that Algorithm can be compared
 * against. Every string starts empty and every array starts as an empty array. Score and CpuGpu
 * have no initializer, so they start null.
 */
using System.Diagnostics.CodeAnalysis;

namespace PcBenchmark.Policy
{
    public sealed class BenchmarkPolicyDocument
    {
        public const string LegacyAlgorithm = "weighted-geometric-v1";
        public const string CpuGpuAlgorithm = "cpu-gpu-latency-v1";

        /// <summary>
        /// Format and Algorithm start as empty strings, so a comparison with either constant fails
        /// until Algorithm is set.
        /// </summary>
        public string Format { get; set; } = "";
        public long Revision { get; set; }
        public string Algorithm { get; set; } = "";
        public BenchmarkScorePolicy? Score { get; set; }
        public BenchmarkMeasurementProfile[] Profiles { get; set; } = new BenchmarkMeasurementProfile[0];
    }

    public sealed class BenchmarkScorePolicy
    {
        /// <summary>
        /// Unlike the other score members, CpuGpu carries a serialization attribute with Ignore
        /// precision.
        /// </summary>
        [SerializedName(Precision = EntrySource.Ignore)]
        public BenchmarkCpuGpuPolicy? CpuGpu { get; set; }

        public double Scale { get; set; }
        public double[] GroupWeights { get; set; } = new double[0];
        public double[] PerformanceWeights { get; set; } = new double[0];
        public double[] LatencyWeights { get; set; } = new double[0];
        public double[] ConsistencyWeights { get; set; } = new double[0];
        public double[] PerformanceReferences { get; set; } = new double[0];
        public double[] LatencyReferences { get; set; } = new double[0];
        public double[] ConsistencyReferences { get; set; } = new double[0];
    }

    public sealed class BenchmarkCpuGpuPolicy
    {
        public double[] CpuWeights { get; set; } = new double[0];
        public double[] GpuWeights { get; set; } = new double[0];
        /// <summary>
        /// A single p99 reference in milliseconds, beside the per-item CPU and GPU weight arrays.
        /// </summary>
        public double CpuP99ReferenceMs { get; set; }
    }

    public sealed class BenchmarkMeasurementProfile
    {
        public string Kind { get; set; } = "";
        public bool Enabled { get; set; }
        /// <summary>
        /// Durations are in milliseconds, and both minimum sample counts are 0 unless they are set.
        /// </summary>
        public int[] DurationsMs { get; set; } = new int[0];
        public int MinimumFrameSamples { get; set; }
        public int MinimumLatencySamples { get; set; }
    }
}
