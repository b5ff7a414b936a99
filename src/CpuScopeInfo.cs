/// <summary>
/// Describes a CPU within a scope for hardware verification: vendor and family text, three numeric
/// IDs, two counts, a lower and an upper bound, five offsets, detail text and a verification
/// report.
/// </summary>
internal sealed class CpuScopeInfo
{
    private HardwareVerificationReport report;
    
    private readonly string scope;
    
    private readonly int firstCount;
    
    private readonly int secondCount;
    
    private readonly int lowerBound;
    
    private readonly int upperBound;
    
    private readonly string vendorText;
    
    private readonly string familyText;
    
    private readonly uint primaryId;
    
    private readonly int firstOffset;
    
    private readonly int secondOffset;
    
    private readonly int thirdOffset;
    
    private readonly int fourthOffset;
    
    private readonly int fifthOffset;
    
    private readonly uint secondaryId;
    
    private readonly string detailText;
    
    private readonly uint tertiaryId;

    /// <summary>
    /// CpuName is init-only, so it is fixed once the object is created. Scope returns the readonly
    /// field.
    /// </summary>
    public string CpuName
    {
        get;
        init;
    }

    public string Scope => scope;
}
