using System.Collections.Generic;

internal sealed class BenchmarkMetadata
{
    private string version;
    private string kind;
    private string hash;
    private System.Collections.Generic.List<string> enabledTests;
    private BenchmarkTimings effectiveDurationsMs;
    /// <summary>
    /// Gets the version value.  
    /// </summary>
    [SerializedName("version")]
    public string Version
    {
        get; set;
    }
    /// <summary>
    /// Gets the kind value.  
    /// </summary>
    [SerializedName("kind")]
    public string Kind
    {
        get; set;
    }
    /// <summary>
    /// Gets the hash value.  
    /// </summary>
    [SerializedName("hash")]
    public string Hash
    {
        get; set;
    }
    /// <summary>
    /// Gets the enabled_tests value.  
    /// </summary>
    [SerializedName("enabled_tests")]
    public List<string> EnabledTests
    {
        get; set;
    }
    /// <summary>
    /// Gets the effective_durations_ms value.  
    /// </summary>
    [SerializedName("effective_durations_ms")]
    public BenchmarkTimings EffectiveDurationsMs
    {
        get; set;
    }
}
