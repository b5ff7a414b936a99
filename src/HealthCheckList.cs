/*
 * Records the outcome of nine separate health checks as booleans, each serialized under its own
 * name. The class computes no overall result, so any pass or fail decision has to combine the
 * flags elsewhere. The checks cover a writable output location, the integrity of the executable,
 * the engine contract, the protocol manifest and the shaders, along with D3D12 availability,
 * timestamp query support, GPU validation infrastructure and the workload fingerprint.
 */
using System.Text.Json.Serialization;
using App.Views;

internal sealed class HealthCheckList
{
    /// <summary>
    /// All nine fields start as false, so a check that was never assigned looks the same as one
    /// that was explicitly set to false.
    /// </summary>
    private bool outputWritable;

    private bool exeIntegrity;

    private bool engineContractIntegrity;

    private bool protocolManifestIntegrity;

    private bool shaderIntegrity;

    private bool d3d12;

    private bool timestampQueries;

    private bool gpuValidationInfrastructure;

    private bool workloadFingerprint;

    /// <summary>
    /// Each property maps one field to a fixed serialized name; changing a name string changes the
    /// key that is written and read.
    /// </summary>
    [SerializedName("output_writable")]
    public bool OutputWritable
    {
        get
        {
            return outputWritable;
        }
        set
        {
            outputWritable = value;
        }
    }

    [SerializedName("exe_integrity")]
    public bool ExeIntegrity
    {
        get
        {
            return exeIntegrity;
        }
        set
        {
            exeIntegrity = value;
        }
    }

    [SerializedName("engine_contract_integrity")]
    public bool EngineContractIntegrity
    {
        get
        {
            return engineContractIntegrity;
        }
        set
        {
            engineContractIntegrity = value;
        }
    }

    [SerializedName("protocol_manifest_integrity")]
    public bool ProtocolManifestIntegrity
    {
        get
        {
            return protocolManifestIntegrity;
        }
        set
        {
            protocolManifestIntegrity = value;
        }
    }

    [SerializedName("shader_integrity")]
    public bool ShaderIntegrity
    {
        get
        {
            return shaderIntegrity;
        }
        set
        {
            shaderIntegrity = value;
        }
    }

    /// <summary>
    /// Serialized as d3d12 with no underscore, unlike the snake_case names of the other checks, so
    /// the exact string must be kept.
    /// </summary>
    [SerializedName("d3d12")]
    public bool D3d12
    {
        get
        {
            return d3d12;
        }
        set
        {
            d3d12 = value;
        }
    }

    [SerializedName("timestamp_queries")]
    public bool TimestampQueries
    {
        get
        {
            return timestampQueries;
        }
        set
        {
            timestampQueries = value;
        }
    }

    [SerializedName("gpu_validation_infrastructure")]
    public bool GpuValidationInfrastructure
    {
        get
        {
            return gpuValidationInfrastructure;
        }
        set
        {
            gpuValidationInfrastructure = value;
        }
    }

    [SerializedName("workload_fingerprint")]
    public bool WorkloadFingerprint
    {
        get
        {
            return workloadFingerprint;
        }
        set
        {
            workloadFingerprint = value;
        }
    }
}
