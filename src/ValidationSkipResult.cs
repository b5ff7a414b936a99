/// <summary>
/// An immutable record of a validation skip: the CPU model, the SMU generation, two flags, four
/// optional integer limits, a skipped flag, detail text and an init-only reason.
/// </summary>
internal sealed class ValidationSkipResult
{
    /// <summary>
    /// A shared instance whose fields keep their defaults and whose reason is empty.
    /// </summary>
    internal static readonly ValidationSkipResult Empty = new ValidationSkipResult();

    private readonly CpuModel cpuModel;
    
    private readonly SmuGeneration smuGeneration;
    
    private readonly bool primaryFlag;
    
    private readonly bool secondaryFlag;
    
    private readonly int? firstLimit;
    
    private readonly int? secondLimit;
    
    private readonly int? thirdLimit;
    
    private readonly int? fourthLimit;
    
    private readonly bool skipped;
    
    private readonly string detail;

    public string Reason
    {
        get;
        init;
    } = "";
}
