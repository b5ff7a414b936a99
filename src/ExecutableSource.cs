/*
 * Describes a benchmark executable as deserialized: build and engine-contract version strings, a
 * BenchmarkManifest identity, supported mode names, an ArtifactPolicy and capability flags.
 */
using System.Collections.Generic;

internal sealed class ExecutableSource {

    [SerializedName( "build_id" )]
    public string BuildId { get; set; }

    [SerializedName( "engine_contract_version" )]
    public string EngineContractVersion { get; set; }

    [SerializedName( "identity" )]
    public BenchmarkManifest Identity { get; set; }

    /// <summary>
    /// Modes and capability flags stay raw strings, and this class does not check them.
    /// </summary>
    [SerializedName( "modes" )]
    public List<string> Modes { get; set; }

    [SerializedName( "artifacts" )]
    public ArtifactPolicy Artifacts { get; set; }

    [SerializedName( "capability_flags" )]
    public List<string> CapabilityFlags { get; set; }
}
