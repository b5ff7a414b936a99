/*
 * Hardware and software snapshot: a schema version plus CPU, GPU, memory, Windows, motherboard,
 * display, benchmark environment, tool context and collection metadata sections, each under a
 * snake_case key. Gpus is a list, so a machine with several adapters keeps one entry per GPU. All
 * properties are init-only, so a profile is fixed once its object initializer finishes. Every
 * section except schema_version carries Precision = EntrySource.Ignore.
 */
using System.Collections.Generic;

internal sealed partial class SystemProfile
{
    [SerializedName("schema_version")]
    public string SchemaVersion { get; init; }

    [SerializedName("cpu", Precision = EntrySource.Ignore)]
    public CpuInfo Cpu { get; init; }

    [SerializedName("gpus", Precision = EntrySource.Ignore)]
    public List<GpuInfo> Gpus { get; init; }

    [SerializedName("memory", Precision = EntrySource.Ignore)]
    public MemoryModuleInfo Memory { get; init; }

    [SerializedName("windows", Precision = EntrySource.Ignore)]
    public SystemInfo Windows { get; init; }

    [SerializedName("motherboard", Precision = EntrySource.Ignore)]
    public MotherboardInfo Motherboard { get; init; }

    [SerializedName("display", Precision = EntrySource.Ignore)]
    public DisplayInfo Display { get; init; }

    [SerializedName("benchmark_environment", Precision = EntrySource.Ignore)]
    public TelemetrySample BenchmarkEnvironment { get; init; }

    [SerializedName("ixvoza_context", Precision = EntrySource.Ignore)]
    public OptimizationInfo BoosterContext { get; init; }

    [SerializedName("collection_metadata", Precision = EntrySource.Ignore)]
    public CollectionInfo CollectionMetadata { get; init; }
}
