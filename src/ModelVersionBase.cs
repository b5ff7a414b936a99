/// <summary>
/// Groups six version strings: engine, engine contract, protocol, and the result, run manifest and
/// error schemas, each tagged with a snake_case key. The class is not sealed, so other types can
/// derive from it and inherit these fields.
/// </summary>
internal class ModelVersionBase
{
    [SerializedName("engine_version")]
    public string EngineVersion { get; set; }

    [SerializedName("engine_contract_version")]
    public string EngineContractVersion { get; set; }

    [SerializedName("protocol_version")]
    public string ProtocolVersion { get; set; }

    [SerializedName("result_schema_version")]
    public string ResultSchemaVersion { get; set; }

    [SerializedName("run_manifest_schema_version")]
    public string RunManifestSchemaVersion { get; set; }

    [SerializedName("error_schema_version")]
    public string ErrorSchemaVersion { get; set; }
}
