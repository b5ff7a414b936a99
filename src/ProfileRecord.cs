/// <summary>
/// Pairs a name with an fvq value; both fields are readonly, so a record never changes once built.
/// </summary>
internal sealed class ProfileRecord
{
    private readonly string name;
    private readonly fvq data;
}
