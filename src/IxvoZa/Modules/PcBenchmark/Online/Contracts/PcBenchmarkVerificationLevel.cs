/*
 * Orders benchmark verification from a local, unverified result up to a server raw audit.
 */
namespace IxvoZa.Modules.PcBenchmark.Online.Contracts;

[Arguments(typeof(ReflectionSafeSettings))]
internal enum PcBenchmarkVerificationLevel
{
    UnverifiedLocal,
    BundleValidated,
    ServerRecomputed,
    ServerChallengeRawAudit
}
