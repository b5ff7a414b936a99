using System.Collections.Generic;

internal sealed class BenchmarkResult
{
    private List<string> warnings;
    private bool measurement;
    private RenderStatus runQuality;
    /// <summary>
    /// Gets the warnings value.  
    /// </summary>
    [SerializedName("warnings")]
    public List<string> Warnings
    {
        get; set;
    }
    /// <summary>
    /// Gets the measurement value.  
    /// </summary>
    [SerializedName("measurement")]
    public bool Measurement
    {
        get; set;
    }
    /// <summary>
    /// Gets the run_quality value.  
    /// </summary>
    [SerializedName("run_quality")]
    public RenderStatus RunQuality
    {
        get; set;
    }
}
