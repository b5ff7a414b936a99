/// <summary>
/// Pairs a read-only set flag with a read-only string value.
/// </summary>
internal sealed class FlagValue
{
    private readonly bool isSet;
    private readonly string value;
}
