/// <summary>
/// A read-only display row for one scope, whose position, total and percentile are already strings,
/// so no number formatting happens here.
/// </summary>
internal sealed class ScopeStatistics
{
    private readonly string scope;
    
    private readonly string position;
    
    private readonly string total;
    
    private readonly string percentile;
    
    private readonly string detail;

    public string Scope => scope;

    public string Position => position;

    public string Total => total;

    public string Percentile => percentile;
}
